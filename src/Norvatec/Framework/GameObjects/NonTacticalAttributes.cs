using Norvatec.Framework;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
	/// <summary>
	/// Offsets come from FieldOffsets2.ScoutingOffsets.ScoutingDataOffsets, so changing that table
	/// moves these fields too. Each value is a signed byte from -128 to 127, read and written fresh
	/// with no cache.
	/// </summary>
	internal class NonTacticalAttributes : BaseObject
	{
		public sbyte BuyingPlayers
		{
			get
			{
				return Context.Status.dzn(Address + (int)FieldOffsets2.ScoutingOffsets.ScoutingDataOffsets.dlt);
			}
			set
			{
				Context.Status.eay(value, Address + (int)FieldOffsets2.ScoutingOffsets.ScoutingDataOffsets.dlt);
			}
		}

		public sbyte HardnessOfTraining
		{
			get
			{
				return Context.Status.dzn(Address + (int)FieldOffsets2.ScoutingOffsets.ScoutingDataOffsets.dmk);
			}
			set
			{
				Context.Status.eay(value, Address + (int)FieldOffsets2.ScoutingOffsets.ScoutingDataOffsets.dmk);
			}
		}

		public sbyte MindGames
		{
			get
			{
				return Context.Status.dzn(Address + (int)FieldOffsets2.ScoutingOffsets.ScoutingDataOffsets.dmq);
			}
			set
			{
				Context.Status.eay(value, Address + (int)FieldOffsets2.ScoutingOffsets.ScoutingDataOffsets.dmq);
			}
		}

		public sbyte SquadRotation
		{
			get
			{
				return Context.Status.dzn(Address + (int)FieldOffsets2.ScoutingOffsets.ScoutingDataOffsets.dmy);
			}
			set
			{
				Context.Status.eay(value, Address + (int)FieldOffsets2.ScoutingOffsets.ScoutingDataOffsets.dmy);
			}
		}

		public NonTacticalAttributes(Address address, IGameEntity entity)
			: base(address, entity)
		{
		}
	}
}
