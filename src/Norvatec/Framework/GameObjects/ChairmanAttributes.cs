using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    ///     Class providing structure for objects of a chairmanAttribute associated with clubs.
    /// </summary>
    internal class ChairmanAttributes : BaseObject
    {
        /// <summary>
        ///     Constructor for a new club chairmanAttribute object.
        /// </summary>
        /// <param name="address">Address location of chairmanAttribute attribute within memory.</param>
        /// <param name="gameEntity">Database the chairmanAttribute object belongs to.</param>
        public ChairmanAttributes(Address address, IGameEntity gameEntity) : base(address, gameEntity)
        {
        }

        /// <summary>
        ///     The level of chairmanAttribute's business acumen.
        /// </summary>
        public sbyte Business
        {
            // Each chairman trait is a single signed byte, so values span -128 to 127. The offsets
            // come from the ScoutingDataOffsets group and are cast to int before being added to
            // Address.
            get => Context.Status.ReadSByte(Address + (int) FieldOffsets2.ScoutingOffsets.ScoutingDataOffsets.clubChairmanBusiness);
            // The value goes straight into game memory with no range check here.
            set => Context.Status.WriteSByte(value, Address + (int) FieldOffsets2.ScoutingOffsets.ScoutingDataOffsets.clubChairmanBusiness);
        }

        /// <summary>
        ///     The level of chairmanAttribute's interference in club matters.
        /// </summary>
        public sbyte Interference
        {
            get => Context.Status.ReadSByte(Address + (int) FieldOffsets2.ScoutingOffsets.ScoutingDataOffsets.clubChairmanInterference);
            set => Context.Status.WriteSByte(value, Address + (int) FieldOffsets2.ScoutingOffsets.ScoutingDataOffsets.clubChairmanInterference);
        }

        /// <summary>
        ///     The level of chairmanAttribute's patience level with the manager.
        /// </summary>
        public sbyte Patience
        {
            // Patience uses the same layout as Business: one signed byte at its own offset.
            get => Context.Status.ReadSByte(Address + (int) FieldOffsets2.ScoutingOffsets.ScoutingDataOffsets.clubChairmanPatience);
            set => Context.Status.WriteSByte(value, Address + (int) FieldOffsets2.ScoutingOffsets.ScoutingDataOffsets.clubChairmanPatience);
        }


        /// <summary>
        ///     The level of chairmanAttribute's willingness to invest in a team.
        /// </summary>
        public sbyte Resources
        {
            get => Context.Status.ReadSByte(Address + (int) FieldOffsets2.ScoutingOffsets.ScoutingDataOffsets.clubChairmanResources);
            set => Context.Status.WriteSByte(value, Address + (int) FieldOffsets2.ScoutingOffsets.ScoutingDataOffsets.clubChairmanResources);
        }
    }
}
