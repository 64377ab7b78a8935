/*
 * Exposes the card rules of one record as typed properties over Context.Status, each at an offset
 * from Schema.lsf. Enum fields are stored as single bytes and cast on every read and write.
 */
using Norvatec.Framework.GameObjects.Enums;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
	class DisciplineRules : BaseObject
	{
		public DisciplineRules(Address a, IGameEntity b) : base(a, b)
		{ }

		public YellowCardSequenceType YellowCardSequence
		{
			get { return (YellowCardSequenceType)Context.Status.dzh(Address + Schema.lsf.cks); }
			set { Context.Status.eai((byte)value, Address + Schema.lsf.cks); }
		}

		public NativeArray<byte> YellowCardGamesBannedList
		{
			get
			{
				var addr1 = Address + Schema.lsf.ckt;
				// Every get calls dzy on the ckt address with length 1 and then builds a new
				// one-element byte view over that address.
				Context.Status.dzy(addr1, 1);
				return new NativeArray<byte>(addr1, 1, Context);
			}
		}

		public byte RedCardGamesBanned
		{
			get { return Context.Status.dzh(Address + Schema.lsf.cku); }
			set { Context.Status.eai(value, Address + Schema.lsf.cku); }
		}


		public RedCardRuleType RedCardRule
		{
			get { return (RedCardRuleType)Context.Status.dzh(Address + Schema.lsf.ckv); }
			set { Context.Status.eai((byte)value, Address + Schema.lsf.ckv); }
		}

		public override string ToString()
		{
			// YellowCardGamesBannedList is left out of this text.
			return $"YellowCardSequence: {YellowCardSequence} | RedCardRule: {RedCardRule} | RedCardGamesBanned: {RedCardGamesBanned}";
		}
	}
}
