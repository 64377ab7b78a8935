namespace Norvatec.Framework.GameObjects
{
    internal class CareerPlansContainer : BaseObject
    {
        public CareerPlansContainer(Norvatec.Framework.IO.Address memoryAddress, PrivadorContext gameContext) : base(memoryAddress, gameContext) { }

        /// <summary>
        /// Unlike Stages, the base address is passed first and the Plans offset second, with no
        /// instance resolver.
        /// </summary>
        internal GameObjectCollection<CareerPlan> CareerPlans => new GameObjectCollection<CareerPlan>(MemoryAddress + 0, Offsets.Misc.CareerPlansContainer.Plans, GameContext, null);
    }
}
