using System;
using System.Linq;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// One club paying part of a player's wage to another club, with an amount and an end date.
    /// </summary>
    internal class WageContribution : BaseObject
    {
        public WageContribution(Address a, IGameEntity p)
            : base(a, p)
        {

        }

        /// <summary>
        /// The player is linked by row number, not by address.
        /// </summary>
        public int PersonRowNumber
        {
            get => Context.Status.ReadInt(Address + Schema.WageContributionOffsets.PersonRowNum);
            set => Context.Status.WriteInt(value, Address + Schema.WageContributionOffsets.PersonRowNum);
        }

        public Player Player
        {
            get
            {
                var rowNumber = PersonRowNumber;
                // Each read scans all players in the context and returns null when no row number
                // matches.
                return Context.Players.FirstOrDefault(sk => sk.ItemRowNumber == rowNumber);
            }
            set
            {
                // A null value is ignored rather than clearing the link, so this setter cannot
                // remove the stored player.
                if (value == null) return;
                PersonRowNumber = value.ItemRowNumber;
            }
        }
        public Club PayingClub
        {
            get
            {
                var temp = Context.Status.ReadAddress(Address + Schema.WageContributionOffsets.PayingClub);
                // An invalid pointer comes back as null instead of as a Club over that memory.
                return (temp.IsValidPointer() == false) ? null : new Club(temp, Context);
            }
            set
            {
                // A null value leaves the stored pointer unchanged.
                if (value == null) return;
                Context.Status.WriteAddress(value.Address, Address + Schema.WageContributionOffsets.PayingClub);
            }
        }
        public Club ReceivingClub
        {
            get
            {
                var temp = Context.Status.ReadAddress(Address + Schema.WageContributionOffsets.ReceivingClub);
                return (temp.IsValidPointer() == false) ? null : new Club(temp, Context);
            }
            set
            {
                if (value == null) return;
                Context.Status.WriteAddress(value.Address, Address + Schema.WageContributionOffsets.ReceivingClub);
            }
        }

        public long Amount
        {
            // Converted with the wage flag set to true, unlike a transfer value.
            get => CurrencyConverter.ConvertToLocalAmount(Context.Status.ReadInt(Address + Schema.WageContributionOffsets.Amount), true);
            set => Context.Status.WriteInt(CurrencyConverter.ConvertToWageAmount(value, true), Address + Schema.WageContributionOffsets.Amount);
        }

        public DateTime EndDate
        {
            get => Context.Status.ReadDate(Address + Schema.WageContributionOffsets.StopDate);
            set => Context.Status.WriteDate(value, Address + Schema.WageContributionOffsets.StopDate);
        }
    }
}
