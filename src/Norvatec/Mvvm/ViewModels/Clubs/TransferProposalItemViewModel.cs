/*
 * One row of the transfer list: the strings are display values only this class can set, and Value
 * is the editable amount that SaveChanges copies onto the TransferInfo.
 */
using Norvatec.Framework.GameObjects;
using System;

namespace Norvatec.Mvvm.ViewModels.Clubs
{
    internal partial class TransferProposalItemViewModel : ViewModel
    {
        private readonly TransferInfo transferInfo;
        private long value;

        public string Type { get; private set; }
        public string Player { get; private set; }
        public string SellerClub { get; private set; }
        public string BuyerClub { get; private set; }
        public string BuyerClubFullName { get; private set; }
        public long Value 
        {
            get => value;
            set => RaiseAndSetIfChanged(ref this.value, value);
        }

        internal void SaveChanges()
        {
            transferInfo.Value = Value;
        }
    }
}
