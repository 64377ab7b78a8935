/*
 * Wraps one currency record and exposes its IDs, names and float Value at offsets from Schema.lqp.
 */
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
	class GameCurrency : BaseObject
	{
		public GameCurrency(Address a, IGameEntity b) : base(a, b)
		{
		}
		
		/// <summary>
		/// ID and ID2 read the same clu offset.
		/// </summary>
		public override int ID => Context.Status.dzl(Address + Schema.lqp.clu);
		public int ID2 { get { return Context.Status.dzl(Address + Schema.lqp.clu); } }

		public int RowID { get { return Context.Status.dzl(Address + Schema.lqp.clv); } }

		/// <summary>
		/// Each name returns "" when Address is not above zero or when dzt gives null, so callers
		/// never get null.
		/// </summary>
		public string ShortName { get { return (Address > (Address)0 ? Context.Status.dzt(Address + Schema.lqp.clx, true) : "") ?? ""; } }
		public string Name { get { return (Address > (Address)0 ? Context.Status.dzt(Address + Schema.lqp.clw, true) : "") ?? ""; } }
		public string Symbol { get { return (Address > (Address)0 ? Context.Status.dzt(Address + Schema.lqp.cly, true) : "") ?? ""; } }

		public float Value { get { return Context.Status.dzq(Address + Schema.lqp.clz); } set { Context.Status.eau(value, Address + Schema.lqp.clz); } }

		public override string ToString()
		{
			// Value is appended in parentheses after the name and symbol.
			return Name + " " + Symbol + " ("+Value+")";
		}
	}
}
