/*
 * Holds the editable state of a club's ownership election as change-notifying properties: the
 * election date, five yes/no promises, term limits and turnout bounds. The constructor only keeps
 * the Ownership object. Every other property starts at its default (DateTime.MinValue, false or
 * zero) until something assigns it. All setters pass their own name via nameof to
 * RaiseAndSetIfChanged, so renaming a property keeps its notification name in step.
 */
using System;
using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Clubs
{
    partial class OwnershipViewModel : ViewModel, Interfaces.IGenericView, Interfaces.ISavableView
    {
        /// <summary>
        /// The ownership record this view model was built for; being readonly, it cannot be swapped
        /// after construction.
        /// </summary>
        private readonly Ownership ownership;
        private DateTime electionDate;
        private bool promiseNewManager;
        private bool promiseNewPlayers;
        private bool promiseMoreMoney;
        private bool promisePromotion;
        private bool promiseNewStadium;
        /// <summary>
        /// The term and turnout settings are bytes, so each can hold only 0 to 255.
        /// </summary>
        private byte maxLengthOfTerm;
        private byte maxNumberOfTerms;
        private byte currentNumberOfTerms;
        private byte minimumTurnout;
        private byte maximumTurnout;

        public OwnershipViewModel(Ownership ownership)
        {
            this.ownership = ownership;
        }

        public DateTime ElectionDate
        {
            get { return electionDate; }
            set { RaiseAndSetIfChanged(ref electionDate, value, nameof(ElectionDate)); }
        }

        /// <summary>
        /// Each promise is a separate bool, so any combination of the five can be set together.
        /// </summary>
        public bool PromiseNewManager
        {
            get { return promiseNewManager; }
            set { RaiseAndSetIfChanged(ref promiseNewManager, value, nameof(PromiseNewManager)); }
        }

        public bool PromiseNewPlayers
        {
            get { return promiseNewPlayers; }
            set { RaiseAndSetIfChanged(ref promiseNewPlayers, value, nameof(PromiseNewPlayers)); }
        }

        public bool PromiseMoreMoney
        {
            get { return promiseMoreMoney; }
            set { RaiseAndSetIfChanged(ref promiseMoreMoney, value, nameof(PromiseMoreMoney)); }
        }

        public bool PromisePromotion
        {
            get { return promisePromotion; }
            set { RaiseAndSetIfChanged(ref promisePromotion, value, nameof(PromisePromotion)); }
        }

        public bool PromiseNewStadium
        {
            get { return promiseNewStadium; }
            set { RaiseAndSetIfChanged(ref promiseNewStadium, value, nameof(PromiseNewStadium)); }
        }

        public byte MaxLengthOfTerm
        {
            get { return maxLengthOfTerm; }
            set { RaiseAndSetIfChanged(ref maxLengthOfTerm, value, nameof(MaxLengthOfTerm)); }
        }

        public byte MaxNumberOfTerms
        {
            get { return maxNumberOfTerms; }
            set { RaiseAndSetIfChanged(ref maxNumberOfTerms, value, nameof(MaxNumberOfTerms)); }
        }

        public byte CurrentNumberOfTerms
        {
            get { return currentNumberOfTerms; }
            set { RaiseAndSetIfChanged(ref currentNumberOfTerms, value, nameof(CurrentNumberOfTerms)); }
        }

        public byte MinimumTurnout
        {
            get { return minimumTurnout; }
            set { RaiseAndSetIfChanged(ref minimumTurnout, value, nameof(MinimumTurnout)); }
        }

        public byte MaximumTurnout
        {
            get { return maximumTurnout; }
            set { RaiseAndSetIfChanged(ref maximumTurnout, value, nameof(MaximumTurnout)); }
        }
    }
}
