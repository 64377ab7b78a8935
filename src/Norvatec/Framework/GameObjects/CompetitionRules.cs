/*
 * Exposes a competition rules record as its stage list and its disciplinary rules, the latter
 * reached through an address stored in the record.
 */
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    internal class CompetitionRules : BaseObject
    {
        public CompetitionRules(Address a, IGameEntity context) : base(a, context)
        {
        }

        public ObjectMemoryList<CompetitionStage> Stages
        {
            get { return new ObjectMemoryList<CompetitionStage>(Address + (int) Schema.lss.cip, 0, Context); }
        }

        public CompetitionDisciplinaryRules DisciplinaryRules
        {
            get
            {
                // A zero schema offset means absent: null, rather than a read at the record's own
                // start.
                if ((int) Schema.lss.ciq == 0) return null;

                return new CompetitionDisciplinaryRules(Context.Status.dzm(Address + (int) Schema.lss.ciq), Context);
            }
        }
    }
}
