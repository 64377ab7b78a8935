using System.Linq;
using Norvatec.Framework.Extensions;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    using TransferDate = Norvatec.Framework.GameObjects.Transfers.TransferDate;
    /// <summary>
    /// A completed move for one player, joined from the context's transfer info and transfer date
    /// lists by matching the player record address to this object's address.
    /// </summary>
    internal class Transfer : BaseObject
    {
        public Transfer(Address a, IGameEntity p)
            : base(a, p)
        {
        }
        internal override bool IsValid()
        {
            return Details != null && Date != null;
        }

        public TransferInfo Details
        {
            get
            {
                // If either list is null or empty, this returns null, so IsValid fails.
                if (Context.TransferInfos == null || Context.TransferDates == null || !Context.TransferInfos.Any() || !Context.TransferDates.Any())
                    return null;
                // Only an offer at CONTRACT_ACCEPTED counts; offers at earlier stages are ignored.
                return Context.TransferInfos.FindItem(q => q.Player.RecordAddress == Address && q.Status == TransferStage.CONTRACT_ACCEPTED);
            }
        }

        public TransferDate Date
        {
            get
            {
                if (Context.TransferInfos == null || Context.TransferDates == null || !Context.TransferInfos.Any() || !Context.TransferDates.Any())
                    return null;
                return Context.TransferDates.FindItem(q => q.Player.RecordAddress == Address);
            }
        }

    }
}
