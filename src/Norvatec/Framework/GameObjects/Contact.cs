using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
	/// <summary>
	/// A person's contact in the game; the loader keeps a list of them, which it empties on each
	/// load.
	/// </summary>
	class Contact : BaseObject
	{
		public Contact(Address a, IGameEntity b) : base(a, b)
		{
		}
	}
}
