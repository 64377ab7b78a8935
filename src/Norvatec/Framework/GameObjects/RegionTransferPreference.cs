/*
 * Reads and writes a region transfer preference record at fixed offsets from Address: a
 * signed-byte rating at 0, maximum age at 1, minimum age at 2, and a 32-bit region address at 4.
 */
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
	class RegionTransferPreference : BaseObject
	{
		public RegionTransferPreference(Address a, IGameEntity b) : base(a, b)
		{
		}

		public LocalRegion Region
		{
            get
            {
                // A new LocalRegion is built from the stored address on every read. The setter
                // stores only value.Address.
                return new LocalRegion(this.Context.Status.ReadUInt32(this.Address + 4), this.Context);
            }
            set
            {
                this.Context.Status.WriteUInt32(value.Address, this.Address + 4);
            }
		}

		public sbyte Rating
		{
			get
			{
				return this.Context.Status.ReadSByte(this.Address + 0);
			}
			set
			{
				this.Context.Status.WriteSByte(value, this.Address + 0);
			}
		}

		public sbyte MinimumAge
		{
			get
			{
				return this.Context.Status.ReadSByte(this.Address + 2);
			}
			set
			{
                this.Context.Status.WriteSByte(value, this.Address + 2);
			}
		}

		public sbyte MaximumAge
		{
			get
			{
				return this.Context.Status.ReadSByte(this.Address + 1);
			}
			set
			{
                this.Context.Status.WriteSByte(value, this.Address + 1);
			}
		}
	}
}
