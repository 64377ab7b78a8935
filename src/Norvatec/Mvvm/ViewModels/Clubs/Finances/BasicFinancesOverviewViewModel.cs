/*
 * Lets a view edit a club's finance record. LoadView copies the balance, sugar daddy, embargo
 * reason and the three embargo dates from the wrapped Finances object into bindable properties,
 * then clears change tracking. SaveViewChanges writes each changed property back through
 * ExecuteIfChangedIngame, clears tracking again and returns a localized save message. The two enum
 * lists hold every value of SugarDaddyType and TransferEmbargoType for selection. Calling LoadView
 * first means tracking starts from the game's own values.
 */
using AsyncAwaitBestPractices.MVVM;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.Enums;
using Norvatec.Mvvm.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Norvatec.Mvvm.ViewModels.Clubs.Finances
{
    internal class BasicFinancesOverviewViewModel : ViewModel, IGenericView, ISavableView
    {
        private long balance;
        private IEnumerable<SugarDaddyType> sugarDaddyTypeList;
        private IEnumerable<TransferEmbargoType> transferEmbargoReasonsList;
        private SugarDaddyType sugarDaddy;
        private DateTime embargoStartDate;
        private DateTime embargoEndDate;
        private DateTime embargoAppealDate;
        private TransferEmbargoType transferEmbargoReason;
        /// <summary>
        /// The game object read on load and written on save, kept for the whole life of the view
        /// model.
        /// </summary>
        private readonly Framework.GameObjects.Finances finances;

        public BasicFinancesOverviewViewModel(Framework.GameObjects.Finances finances) : base(true)
        {
            this.finances = finances;
            // Each list holds every declared value of its enum in declaration order and is built
            // once, here.
            this.SugarDaddyTypeList = Enum.GetValues(typeof(SugarDaddyType)).Cast<SugarDaddyType>();
            this.TransferEmbargoReasonsList = Enum.GetValues(typeof(TransferEmbargoType)).Cast<TransferEmbargoType>();
        }

        /// <summary>
        /// This is read straight from the game object with no change notification, so a binding
        /// sees a new FinancesType only when it reads this property again.
        /// </summary>
        public bool ShowFullDetails { get => this.finances.FinancesType == FinancesType.Full; }

        public long Balance { get => this.balance; set => RaiseAndSetIfChanged(ref this.balance, value); }

        public IEnumerable<SugarDaddyType> SugarDaddyTypeList { get => this.sugarDaddyTypeList; set => RaiseAndSetIfChanged(ref this.sugarDaddyTypeList, value); }

        public IEnumerable<TransferEmbargoType> TransferEmbargoReasonsList { get => this.transferEmbargoReasonsList; set => RaiseAndSetIfChanged(ref this.transferEmbargoReasonsList, value); }

        public SugarDaddyType SugarDaddy { get => this.sugarDaddy; set => RaiseAndSetIfChanged(ref this.sugarDaddy, value); }

        public DateTime EmbargoStartDate { get => this.embargoStartDate; set => RaiseAndSetIfChanged(ref this.embargoStartDate, value); }
        public DateTime EmbargoEndDate { get => this.embargoEndDate; set => RaiseAndSetIfChanged(ref this.embargoEndDate, value); }
        public DateTime EmbargoAppealDate { get => this.embargoAppealDate; set => RaiseAndSetIfChanged(ref this.embargoAppealDate, value); }
        public TransferEmbargoType TransferEmbargoReason
        {
            get => this.transferEmbargoReason; 
            // HasTransferEmbargo is derived from this value and has no setter, so its change is
            // raised here. It is raised on every set, even when the value is unchanged.
            set
            {
                this.RaiseAndSetIfChanged(ref this.transferEmbargoReason, value);
                RaisePropertyChanged(nameof(this.HasTransferEmbargo));
            }
        }

        public bool HasTransferEmbargo
        {
            // True for any reason other than None.
            get => this.TransferEmbargoReason != TransferEmbargoType.None;
        }

        public virtual void LoadView()
        {
            Balance = this.finances.Balance;
            SugarDaddy = this.finances.SugarDaddy;
            EmbargoStartDate = this.finances.EmbargoStartDate;
            EmbargoEndDate = this.finances.EmbargoEndDate;
            EmbargoAppealDate = this.finances.EmbargoAppealDate;
            TransferEmbargoReason = this.finances.TransferEmbargoType;
            // Clears the changes recorded by the assignments above, so loading alone does not
            // count as an edit to save.
            this.ResetChangedProperties();
        }

        public virtual string SaveViewChanges()
        {
            // Each call passes the property name, a reader and a writer for the game value, and
            // the view model's current value.
            this.ExecuteIfChangedIngame(nameof(Balance), () => { 
                return this.finances.Balance; },
                value => { this.finances.Balance = value; },
                Balance);
            this.ExecuteIfChangedIngame(nameof(SugarDaddy), () => { 
                return this.finances.SugarDaddy; },
                value => { this.finances.SugarDaddy = value; },
                SugarDaddy);
            this.ExecuteIfChangedIngame(nameof(EmbargoStartDate), () => { 
                return this.finances.EmbargoStartDate; },
                value => { this.finances.EmbargoStartDate = value; },
                EmbargoStartDate);
            this.ExecuteIfChangedIngame(nameof(EmbargoEndDate), () => { 
                return this.finances.EmbargoEndDate; },
                value => { this.finances.EmbargoEndDate = value; },
                EmbargoEndDate);
            this.ExecuteIfChangedIngame(nameof(EmbargoAppealDate), () => { 
                return this.finances.EmbargoAppealDate; },
                value => { this.finances.EmbargoAppealDate = value; },
                EmbargoAppealDate);
            // This runs after the three date calls. Setting the reason to None therefore
            // overwrites, in the game, any embargo dates saved just above with 1 January 1900.
            this.ExecuteIfChangedIngame(nameof(TransferEmbargoReason), () =>
            {
                return this.finances.TransferEmbargoType;
            },
                value =>
                {
                    this.finances.TransferEmbargoType = value;
                    // The dates are reset only on the game object. The view's date properties keep
                    // their edited values until the next LoadView.
                    if (value == TransferEmbargoType.None)
                    {
                        this.finances.EmbargoStartDate = new DateTime(1900, 01, 01);
                        this.finances.EmbargoEndDate = new DateTime(1900, 01, 01);
                        this.finances.EmbargoAppealDate = new DateTime(1900, 01, 01);
                    }
                },
                TransferEmbargoReason);

            // Clears tracking so that a second save without new edits writes nothing.
            this.ResetChangedProperties();
            // The save message is looked up by this language key.
            return LanguageText.GetText("/MainWindow/ClubFinances/SaveMessage/@Name");
        }
    }
}
