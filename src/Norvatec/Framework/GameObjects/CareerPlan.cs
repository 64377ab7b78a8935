namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// A career plan entry in game memory; each property reads or writes the live process directly,
    /// with no caching.
    /// </summary>
    internal class CareerPlan : BaseObject
    {
        public CareerPlan(Norvatec.Framework.IO.Address memoryAddress, PrivadorContext gameContext) : base(memoryAddress, gameContext) { }

        /// <summary>
        /// Writing replaces the game's pointer in place.
        /// </summary>
        public Norvatec.Framework.IO.Address ItemAddress { get => GameContext.MemoryIO.ReadAddress(MemoryAddress + Offsets.Misc.CareerPlan.ItemAddress); set => GameContext.MemoryIO.WriteAddress(value, MemoryAddress + Offsets.Misc.CareerPlan.ItemAddress); }
        /// <summary>
        /// Each enum field is stored as one byte: reads cast without range checks, and writes keep
        /// only the low 8 bits.
        /// </summary>
        public CareerPlanCondition Condition { get => (CareerPlanCondition)GameContext.MemoryIO.ReadByte(MemoryAddress + Offsets.Misc.CareerPlan.Condition); set => GameContext.MemoryIO.WriteByte((byte)value, MemoryAddress + Offsets.Misc.CareerPlan.Condition); }
        public CareerPlanScope Scope { get => (CareerPlanScope)GameContext.MemoryIO.ReadByte(MemoryAddress + Offsets.Misc.CareerPlan.Scope); set => GameContext.MemoryIO.WriteByte((byte)value, MemoryAddress + Offsets.Misc.CareerPlan.Scope); }
        public JobType Job { get => (JobType)GameContext.MemoryIO.ReadByte(MemoryAddress + Offsets.Misc.CareerPlan.Job); set => GameContext.MemoryIO.WriteByte((byte)value, MemoryAddress + Offsets.Misc.CareerPlan.Job); }
        public CareerPlanObjectType ObjectType { get => (CareerPlanObjectType)GameContext.MemoryIO.ReadByte(MemoryAddress + Offsets.Misc.CareerPlan.ObjectType); set => GameContext.MemoryIO.WriteByte((byte)value, MemoryAddress + Offsets.Misc.CareerPlan.ObjectType); }

        /// <summary>
        /// Reads all five fields from memory on every call.
        /// </summary>
        public override string ToString() => $"{ItemAddress} - Scope: {Scope} - ObjectType: {ObjectType} - Condition: {Condition} - Job: {Job}";
    }
}
