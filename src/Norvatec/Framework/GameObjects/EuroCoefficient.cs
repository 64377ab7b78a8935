/*
 * Wraps a single float coefficient stored directly at the object's Address, with no field offset.
 */
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
	class EuroCoefficient : BaseObject
	{
		public EuroCoefficient(Address a, IGameEntity b) : base(a, b)
		{ }

		public float Coefficient
		{
			get { return Context.Status.dzq(Address); }
			set { Context.Status.eau(value, Address); }
		}
	}
}
