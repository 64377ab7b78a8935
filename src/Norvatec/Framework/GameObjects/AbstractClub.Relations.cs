using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    internal partial class AbstractClub
    {
        /// <summary>
        /// The number of entries in the club's relations list, read from the list's header without
        /// loading it. Relations uses it to refuse a list too long to be real.
        /// </summary>
        public virtual int RelationsTotal => this.Context.Status.dzy(this.RelationsAddress, (int)base.Schema.lrk.dgf);
    }
}
