using System;
using Norvatec.Framework.GameObjects.CompetitionStages;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    internal class ActualCompetition : BaseObject
    {
        public ActualCompetition(Address memoryAddress, PrivadorContext gameContext) : base(memoryAddress, gameContext)
        {
            
        }

        /// <summary>
        /// A new collection is built on every get; stages are resolved through the context's object
        /// cache.
        /// </summary>
        public GameObjectCollection<CompetitionStages.CompetitionStage> Stages => new GameObjectCollection<CompetitionStages.CompetitionStage>(MemoryAddress + Offsets.Competition.ActualCompetition.Stages, 0, GameContext, GetStageFromInstance);

        public CompetitionDisciplinaryRules DisciplinaryRules
        {
            get
            {
                // A zero offset means this field isn't available, so callers must handle null.
                if(Offsets.Competition.ActualCompetition.DisciplinaryRules == 0)
                    return null;
                
                var address = MemoryAddress + Offsets.Competition.ActualCompetition.DisciplinaryRules;
                // The field holds a pointer; the rules object lives at the address read from it.
                return new CompetitionDisciplinaryRules(GameContext.MemoryIO.ReadAddress(address), GameContext);
            }
        }

        /// <summary>
        /// Every access reads game memory again; nothing is cached.
        /// </summary>
        public DateTime StartDate => GameContext.MemoryIO.ReadDate(MemoryAddress + Offsets.Competition.ActualCompetition.StartDate);

        public DateTime EndDate => GameContext.MemoryIO.ReadDate(MemoryAddress + Offsets.Competition.ActualCompetition.EndDate);

        internal override string ToDebugString()
        {
            return $"Start: {StartDate} - Ends: {EndDate}";
        }

        private CompetitionStages.CompetitionStage GetStageFromInstance(Address address)
        {
            return GameContext.ObjectsCache.GetInstance<CompetitionStages.CompetitionStage>(address);
        }
    }
}
