using System.Collections.Generic;
using System.Linq;

namespace Norvatec.Framework.GameObjects
{
    partial class Agent
    {
        /// <summary>The players whose agent is this one; an empty list before players load.</summary>
        public List<Player> Clients => this.Context.Players?.Where(p => p.AgentAddress == this.Address).ToList() ?? new List<Player>();

        /// <summary>
        /// The number of relations stored, read from the list header without loading the list.
        /// </summary>
        public virtual int RelationsTotal => Context.Status.ReadCount(this.RelationsSizeAddress, this.Schema.lrk.dgf);
    }
}
