using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
	/// <summary>
	/// The person under the names the newer objects use for it.
	/// </summary>
	internal partial class Person
	{
		/// <summary>
		/// Where the person's own record lies: the address that contracts, transfers and offers
		/// store for the person.
		/// </summary>
		internal Address PersonMemoryAddress => RecordAddress;

		/// <summary>
		/// The person's row in the game's database; the same number as ItemRowNumber.
		/// </summary>
		public int ItemDatabaseId => ItemRowNumber;
	}
}
