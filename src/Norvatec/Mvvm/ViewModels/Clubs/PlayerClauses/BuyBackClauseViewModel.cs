/*
 * Bindable view state for a PlayerBuyBackClause: a buy-back fee held as a long plus a start and an
 * end date, each set through RaiseAndSetIfChanged.
 */
using Norvatec.Framework.GameObjects.PlayerClauses;
using System;

namespace Norvatec.Mvvm.ViewModels.Clubs.PlayerClauses
{
    internal partial class BuyBackClauseViewModel : PlayerClauseViewModel<PlayerBuyBackClause>
    {
        private long buyBackFee;
        private DateTime startDate;
        private DateTime endDate;

        public BuyBackClauseViewModel(PlayerBuyBackClause clause) : base(clause)
        {
            LoadView();
        }

        public long BuyBackFee 
        {
            get => buyBackFee;
            set => RaiseAndSetIfChanged(ref buyBackFee, value);
        }
        public DateTime StartDate 
        {
            get => startDate;
            set => RaiseAndSetIfChanged(ref startDate, value);
        }
        public DateTime EndDate 
        {
            get => endDate;
            set => RaiseAndSetIfChanged(ref endDate, value);
        }
        /// <summary>
        /// Supplies the text that the base Type property returns, looked up under the given key
        /// with the second argument as the default.
        /// </summary>
        protected override string GetClauseType()
        {
            return LanguageText.GetNameOrDefault("ClubPlayerClauses/PlayerBuyBack", "Player Buy Back");
        }
    }
}
