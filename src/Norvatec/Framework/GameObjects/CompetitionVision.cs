/*
 * Links a competition vision block to a league through a pointer stored at the block's own base
 * address. The pointer is resolved against the leagues already loaded in the context.
 */
using Norvatec.Framework.IO;
using System.Linq;

namespace Norvatec.Framework.GameObjects
{
    internal class CompetitionVision : BaseObject
    {
        public CompetitionVision(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext) { }

        public League Competition
        {
            get
            {
                var competitionAddress = GameContext.Processor.GetPointer(MemoryAddress);

                // Matches by memory address. The result is null if no loaded league sits at the
                // stored address.
                return GameContext.Leagues.FirstOrDefault(x => x.MemoryAddress == competitionAddress);
            }
            set
            {
                // A null assignment is ignored, so this setter cannot clear the link.
                if (value != null)
                {
                    GameContext.Processor.SetPointer(value.MemoryAddress, MemoryAddress);
                }
            }
        }
    }
}
