using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
	class Region : BaseObject
	{
		public Region(Address a, IGameEntity b) : base(a, b)
		{
		}

		/// <summary>
		/// Gets the ID of the region
		/// </summary>
		public override int ID
		{
			get
			{
				// Read fresh on every access, so it follows any change made in memory.
				return this.Context.Status.ReadInt32(this.Address + FieldOffsets2.RegionOffsets.Id);
			}
		}

		/// <summary>
		/// Gets the second ID of the region
		/// </summary>
		public int ID2
		{
			get
			{
				return this.Context.Status.ReadInt32(this.Address + FieldOffsets2.RegionOffsets.Id2);
			}
		}

		/// <summary>
		/// Gets the Row ID of the region
		/// </summary>
		public int RowID
		{
			get
			{
				return this.Context.Status.ReadInt32(this.Address + FieldOffsets2.RegionOffsets.RowId);
			}
		}

		/// <summary>
		/// Gets the name of the region.
		/// </summary>
		public string Name
		{
			get
			{
                // The text comes from the RegionName enum member for this ID, keeping only what
                // follows the first space. An ID with no enum member formats as its number.
                return StringExtensions2.AfterFirstBreak(((RegionName)this.ID).ToString(), " ");
			}
		}

		public override string ToString()
		{
			return string.Format("{0} - {1}", this.ID, this.Name);
		}
	}
}
