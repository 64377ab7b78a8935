/*
 * Declares the group-stage kind of competition stage, which adds no members and takes all its
 * behaviour from CompetitionStage.
 */
using Norvatec.Framework;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    internal class CompetitionGroupStage : CompetitionStage
    {
        public CompetitionGroupStage(Address address, IGameEntity runtime)
            : base(address, runtime)
        {

        }
    }
}
