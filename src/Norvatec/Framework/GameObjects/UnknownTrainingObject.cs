using System.Diagnostics.Tracing;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    internal class UnknownTrainingObject : BaseObject
    {
        public UnknownTrainingObject(Address a, IGameEntity p)
            : base(a, p)
        {

        }
        /// <summary>
        /// A new list over the coaches assignments block is built on every access; nothing is
        /// cached.
        /// </summary>
        public ObjectMemoryList<CoachesAssignment> CoachesAssignments => new ObjectMemoryList<CoachesAssignment>(Address + (int)Schema.UnknownTrainingOffsets.CoachesAssignments, 0, Context);
    }
}
