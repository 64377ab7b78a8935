namespace Norvatec.Mvvm.ViewModels.Clubs
{
    partial class OwnershipViewModel
    {
        /// <summary>
        /// Copies the ownership's election date, promises and term limits into the editable
        /// properties.
        /// </summary>
        public void LoadView()
        {
            ElectionDate = ownership.ElectionDate;
            PromiseNewManager = ownership.PromiseNewManager;
            PromiseNewPlayers = ownership.PromiseNewPlayers;
            PromiseMoreMoney = ownership.PromiseMoreMoney;
            PromisePromotion = ownership.PromisePromotion;
            PromiseNewStadium = ownership.PromiseNewStadium;
            MaxLengthOfTerm = ownership.MaxLengthOfTerm;
            MaxNumberOfTerms = ownership.MaxNumberOfTerms;
            CurrentNumberOfTerms = ownership.CurrentNumberOfTerms;
            MinimumTurnout = ownership.MinimumTurnout;
            MaximumTurnout = ownership.MaximumTurnout;
        }

        /// <summary>
        /// Writes every edited value back to the ownership.
        /// </summary>
        public string SaveViewChanges()
        {
            ownership.ElectionDate = ElectionDate;
            ownership.PromiseNewManager = PromiseNewManager;
            ownership.PromiseNewPlayers = PromiseNewPlayers;
            ownership.PromiseMoreMoney = PromiseMoreMoney;
            ownership.PromisePromotion = PromisePromotion;
            ownership.PromiseNewStadium = PromiseNewStadium;
            ownership.MaxLengthOfTerm = MaxLengthOfTerm;
            ownership.MaxNumberOfTerms = MaxNumberOfTerms;
            ownership.CurrentNumberOfTerms = CurrentNumberOfTerms;
            ownership.MinimumTurnout = MinimumTurnout;
            ownership.MaximumTurnout = MaximumTurnout;
            return string.Empty;
        }
    }
}
