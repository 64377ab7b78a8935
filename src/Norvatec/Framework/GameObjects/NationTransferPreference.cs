using Norvatec.Framework;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
	/// <summary>
	/// Fields are signed bytes, so values range from -128 to 127. Offsets from FieldOffsets2.lsv
	/// are cast to int before they are added to the address.
	/// </summary>
	internal class NationTransferPreference : BaseObject
	{
		public sbyte Rating
		{
			get
			{
				return Context.Status.dzn(Address + (int)FieldOffsets2.lsv.cuk);
			}
			set
			{
				Context.Status.eay(value, Address + (int)FieldOffsets2.lsv.cuk);
			}
		}

		public sbyte MaximumAge
		{
			get
			{
				return Context.Status.dzn(Address + (int)FieldOffsets2.lsv.cul);
			}
			set
			{
				Context.Status.eay(value, Address + (int)FieldOffsets2.lsv.cul);
			}
		}

		public sbyte MinimumAge
		{
			get
			{
				return Context.Status.dzn(Address + (int)FieldOffsets2.lsv.cum);
			}
			set
			{
				Context.Status.eay(value, Address + (int)FieldOffsets2.lsv.cum);
			}
		}

		public Nation Nation
		{
			get
			{
				// A wrapper is returned even when the stored pointer is zero, so check it before
				// use.
				Address nationAddress = Context.Status.dzm(Address + (int)FieldOffsets2.lsv.cun);
				return new Nation(nationAddress, Context);
			}
			set
			{
				// value must not be null, because its Address is read to store the pointer.
				Context.Status.eaq(value.Address, Address + (int)FieldOffsets2.lsv.cun);
			}
		}

		public sbyte ScoutingKnowledge
		{
			get
			{
				return Context.Status.dzn(Address + (int)FieldOffsets2.lsv.cuo);
			}
			set
			{
				Context.Status.eay(value, Address + (int)FieldOffsets2.lsv.cuo);
			}
		}

		public NationTransferPreference(Address address, IGameEntity entity)
			: base(address, entity)
		{
		}
	}
}
