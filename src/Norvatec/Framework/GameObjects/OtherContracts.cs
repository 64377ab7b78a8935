using Norvatec.Framework;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
	internal class OtherContracts : BaseObject
	{
		public LoanContract Loan
		{
			get
			{
				Address address = Context.Status.dzm(Address + (int)FieldOffsets2.lsr.cwc);
				// A wrapper is always returned, even when the stored pointer is zero.
				return new LoanContract(address, Context);
			}
			set
			{
				// A null value stores Address.Zero and clears the link. NationalTeam does the
				// same.
				Context.Status.eaq((value == null) ? Address.Zero : value.Address, Address + (int)FieldOffsets2.lsr.cwc);
			}
		}

		public Contract NationalTeam
		{
			get
			{
				Address address = Context.Status.dzm(Address + (int)FieldOffsets2.lsr.cwd);
				return new Contract(address, Context);
			}
			set
			{
				Context.Status.eaq((value != null) ? value.Address : Address.Zero, Address + (int)FieldOffsets2.lsr.cwd);
			}
		}

		public OtherContracts(Address address, IGameEntity entity)
			: base(address, entity)
		{
		}
	}
}
