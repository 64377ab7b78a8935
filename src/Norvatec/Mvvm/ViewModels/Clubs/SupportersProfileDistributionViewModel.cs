/*
 * Holds an editable copy of a club's six supporter-type shares, keeps a running total for the UI,
 * and writes the shares back to the game object on save. LoadView copies the model's values in and
 * then clears the change tracking, so loading alone does not count as an edit. Every share setter
 * also raises change notices for Total and IsValid. SaveViewChanges goes straight to DoSaveChanges
 * when nothing is marked changed or the shares sum to exactly 100. Otherwise it shows a Yes/No
 * warning and writes only if the user picks Yes.
 */
using System;
using System.Runtime.CompilerServices;
using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Clubs
{
    internal class SupportersProfileDistributionViewModel : ViewModel
    {
        private byte family;
        private byte casual;
        private byte core;
        private byte corporate;
        private byte fairWeather;
        private byte hardcore;

        private readonly SupportersProfileDistribution supportersProfileDistribution;

        public SupportersProfileDistributionViewModel(
            SupportersProfileDistribution supportersProfileDistribution) : base(true)
        {
            this.supportersProfileDistribution = supportersProfileDistribution;
        }

        public byte Family
        {
            get => family;
            set => RaiseAndSetIfChangedAndUpdateTotal(ref family, value);
        }

        public byte Casual
        {
            get => casual;
            set => RaiseAndSetIfChangedAndUpdateTotal(ref casual, value);
        }

        public byte Core
        {
            get => core;
            set => RaiseAndSetIfChangedAndUpdateTotal(ref core, value);
        }

        public byte Corporate
        {
            get => corporate;
            set => RaiseAndSetIfChangedAndUpdateTotal(ref corporate, value);
        }

        public byte FairWeather
        {
            get => fairWeather;
            set => RaiseAndSetIfChangedAndUpdateTotal(ref fairWeather, value);
        }

        public byte Hardcore
        {
            get => hardcore;
            set => RaiseAndSetIfChangedAndUpdateTotal(ref hardcore, value);
        }

        /// <summary>
        /// Byte operands are promoted to int, so the sum cannot wrap, and six shares of 255 give
        /// 1530. For example, 20+30+10+5+15+20 gives 100.
        /// </summary>
        public int Total => family + casual + core + corporate + fairWeather + hardcore;
        
        /// <summary>
        /// Only an exact sum of 100 counts as valid. A total of 99 or 101 both fail.
        /// </summary>
        public bool IsValid => this.Total == 100;

        public void LoadView()
        {
            Family = supportersProfileDistribution.Family;
            Casual = supportersProfileDistribution.Casual;
            Core = supportersProfileDistribution.Core;
            Corporate = supportersProfileDistribution.Corporate;
            FairWeather = supportersProfileDistribution.FairWeather;
            Hardcore = supportersProfileDistribution.Hardcore;
            // This runs after all six assignments, so the values copied from the model start out
            // with no changes recorded.
            ResetChangedProperties();
        }

        public void SaveViewChanges()
        {
            if (!HasChangedProperties)
            {
                DoSaveChanges();
                return;
            }
            
            if (!IsValid)
            {
                var warningCaption = LocalisationManager.Instance.GetUiString("Common/Warning", "Warning");
                var errorMessage = LocalisationManager.Instance.GetUiString("Common/InvalidPercentage",
                    "The total should be between 0 and 100%");
                var confirmationMessage =
                    LocalisationManager.Instance.GetUiString("Messages/WantToContinue", "Do you want to continue?");
                var combinedMessage = errorMessage + Environment.NewLine + confirmationMessage;

                // The write happens inside the callback and only on Yes. Choosing No leaves the
                // model and the tracked changes as they are.
                MessageBox.Instance.ShowMessage(warningCaption, combinedMessage, MessageBoxType.YesNo,
                    result =>
                    {
                        if (result.WasYesClicked)
                        {
                            DoSaveChanges();
                        }
                    });
                return;
            }
            
            DoSaveChanges();
        }

        private void DoSaveChanges()
        {
            // Each call hands ExecuteIfChangedIngame the property name, a getter and setter for
            // the matching model field, and the value currently shown in the view.
            this.ExecuteIfChangedIngame(nameof(Family), () => supportersProfileDistribution.Family,
                value => supportersProfileDistribution.Family = value, Family);
            this.ExecuteIfChangedIngame(nameof(Casual), () => supportersProfileDistribution.Casual,
                value => supportersProfileDistribution.Casual = value, Casual);
            this.ExecuteIfChangedIngame(nameof(Core), () => supportersProfileDistribution.Core,
                value => supportersProfileDistribution.Core = value, Core);
            this.ExecuteIfChangedIngame(nameof(Corporate), () => supportersProfileDistribution.Corporate,
                value => supportersProfileDistribution.Corporate = value, Corporate);
            this.ExecuteIfChangedIngame(nameof(FairWeather), () => supportersProfileDistribution.FairWeather,
                value => supportersProfileDistribution.FairWeather = value, FairWeather);
            this.ExecuteIfChangedIngame(nameof(Hardcore), () => supportersProfileDistribution.Hardcore,
                value => supportersProfileDistribution.Hardcore = value, Hardcore);
            // Tracked changes are cleared once all six fields have been handled, so a later save
            // with no edits takes the direct path.
            ResetChangedProperties();
        }

        private void RaiseAndSetIfChangedAndUpdateTotal<TRet>(ref TRet backingField, TRet newValue,
            [CallerMemberName] string propertyName = null)
        {
            // Total and IsValid are notified on every call, even when the value did not change,
            // because both are computed rather than stored.
            RaiseAndSetIfChanged(ref backingField, newValue, propertyName);
            RaisePropertyChanged(nameof(Total));
            RaisePropertyChanged(nameof(IsValid));
        }
    }
}
