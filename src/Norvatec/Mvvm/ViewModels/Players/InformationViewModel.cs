/*
 * Presents one player for editing as a set of section view models (personal information, details
 * and several attribute groups), plus flags that drive which action buttons are shown. LoadView
 * copies the player's data into every section and SaveViewChanges copies it back, lifting any
 * freeze around the write and re-applying it afterwards. Private handlers cover presets, file
 * import and export, freezing, history snapshots and relation changes. Handlers that change the
 * player call UpdateButtonsVisibility, and whole-player rewrites call LoadView so the sections
 * match the changed player. Every method reads the one player held in currentPlayer.
 */
using System;
using System.Linq;
using System.Windows.Input;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Enums;
using Norvatec.Mvvm.Interfaces;

namespace Norvatec.Mvvm.ViewModels.Players
{
    internal partial class InformationViewModel : ViewModel, IGenericView, ISavableView
    {
        #region Variables

        /// <summary>
        /// The player every load, save and command works on; being readonly, it stays the same
        /// object for the life of this view model, and most handlers read it without a null check.
        /// </summary>
        private readonly Player currentPlayer;
        
        /// <summary>
        /// Backing fields for the section view models; LoadView fills them from currentPlayer and
        /// SaveViewChanges reads them back, so these must be set before either runs.
        /// </summary>
        private PersonalInformationViewModel personalInformationViewModel;
        private TechnicalAttributesViewModel technicalAttributesModel;
        private GoalKeeperAttributesViewModel goalKeeperAttributesViewModel;
        private HiddenAttributesViewModel hiddenAttributesViewModel;
        private MentalAttributesViewModel mentalAttributesViewModel;
        private PersonalityAttributesViewModel personalityAttributesViewModel;
        private PhysicalAttributesViewModel physicalAttributesViewModel;
        private PlayerDetailsViewModel playerDetailsViewModel;

        /// <summary>
        /// Visibility flags recomputed by UpdateButtonsVisibility from the player's freeze state,
        /// contract and relations.
        /// </summary>
        private bool showGoalKeeperAttributes;
        private bool showMakeCountryGrown;
        private bool showMakeHomeGrown;
        private bool showUefaRegistration;
        private bool showRemoveIntWithdrawal;
        private bool showFreeze;
        #endregion
        #region Commands

        /// <summary>
        /// Command properties bound by the view; each has a protected setter.
        /// </summary>
        public ICommand ImportCommand { get; protected set; }
        public ICommand ExportCommand { get; protected set; }
        public ICommand MakeCountryGrownCommand { get; protected set; }
        public ICommand MakeHomeGrownCommand { get; protected set; }
        public ICommand ExportCsvCommand { get; protected set; }
        public ICommand CreateHistoryPointCommand { get; protected set; }
        public ICommand MakeWonderKidCommand { get; protected set; }
        public ICommand CopyUidCommand { get; protected set; }
        public ICommand FreezeCommand { get; protected set; }
        public ICommand UnfreezeCommand { get; protected set; }
        public ICommand RegisterForUefaCommand { get; protected set; }
        public ICommand RemoveIntWithdrawalCommand { get; protected set; }
        public ICommand PresetCommand { get; protected set; }


        #endregion

        #region ViewModelModel Events


        public bool ShowMakeCountryGrown
        {
            get => showMakeCountryGrown;
            set => RaiseAndSetIfChanged(ref showMakeCountryGrown, value);
        }

        public bool ShowMakeHomeGrown
        {
            get => showMakeHomeGrown;
            set => RaiseAndSetIfChanged(ref showMakeHomeGrown, value);
        }

        public bool ShowUefaRegistration
        {
            get => showUefaRegistration;
            set => RaiseAndSetIfChanged(ref showUefaRegistration, value);
        }

        public bool ShowRemoveIntWithdrawal
        {
            get => showRemoveIntWithdrawal;
            set => RaiseAndSetIfChanged(ref showRemoveIntWithdrawal, value);
        }

        /// <summary>
        /// Raises a change for ShowTechnicalAttributes too, since that property is computed from
        /// this field and would otherwise not refresh in the view.
        /// </summary>
        public bool ShowGoalKeeperAttributes
        {
            get => showGoalKeeperAttributes;
            set
            {
                RaiseAndSetIfChanged(ref showGoalKeeperAttributes, value);
                RaisePropertyChanged(nameof(ShowTechnicalAttributes));
            }
        }

        /// <summary>
        /// Always the opposite of ShowGoalKeeperAttributes, so the view shows exactly one of the
        /// technical or goalkeeper sections.
        /// </summary>
        public bool ShowTechnicalAttributes => !showGoalKeeperAttributes;

        public bool ShowFreeze
        {
            get => showFreeze;
            set => RaiseAndSetIfChanged(ref showFreeze, value);
        }

        #endregion

        #region Partial ViewModels

        public TechnicalAttributesViewModel TechnicalAttributes
        {
            get => technicalAttributesModel;
            set => RaiseAndSetIfChanged(ref technicalAttributesModel, value);
        }

        public GoalKeeperAttributesViewModel GoalKeeperAttributes
        {
            get => goalKeeperAttributesViewModel;
            set => RaiseAndSetIfChanged(ref goalKeeperAttributesViewModel, value);
        }

        public HiddenAttributesViewModel HiddenAttributes
        {
            get => hiddenAttributesViewModel;
            set => RaiseAndSetIfChanged(ref hiddenAttributesViewModel, value);
        }

        public MentalAttributesViewModel MentalAttributes
        {
            get => mentalAttributesViewModel;
            set => RaiseAndSetIfChanged(ref mentalAttributesViewModel, value);
        }

        public PersonalityAttributesViewModel PersonalityAttributes
        {
            get => personalityAttributesViewModel;
            set => RaiseAndSetIfChanged(ref personalityAttributesViewModel, value);
        }

        public PhysicalAttributesViewModel PhysicalAttributes
        {
            get => physicalAttributesViewModel;
            set => RaiseAndSetIfChanged(ref physicalAttributesViewModel, value);
        }

        public PersonalInformationViewModel PersonalInformation
        {
            get => personalInformationViewModel;
            set => RaiseAndSetIfChanged(ref personalInformationViewModel, value);
        }

        public PlayerDetailsViewModel PlayerDetails
        {
            get => playerDetailsViewModel;
            set => RaiseAndSetIfChanged(ref playerDetailsViewModel, value);
        }

        #endregion


        #region IView Implementation

        /// <summary>
        /// Uses null-conditional access for the attribute groups, so a null player passes null into
        /// each mapper. UpdateButtonsVisibility then reads currentPlayer.Information without a
        /// check. Passing null to RaisePropertyChanged follows the INotifyPropertyChanged
        /// convention that every property changed, refreshing all bindings at once.
        /// </summary>
        public void LoadView()
        {
            TechnicalAttributesMapper.CopyFromModel(technicalAttributesModel, currentPlayer?.TechnicalAttributes);
            GoalKeeperAttributesMapper.CopyToViewModel(goalKeeperAttributesViewModel, currentPlayer?.GoalKeeperAttributes);
            HiddenAttributesMapping.CopyFromModel(hiddenAttributesViewModel, currentPlayer?.HiddenAttributes);
            MentalAttributesMapping.CopyFromModel(mentalAttributesViewModel, currentPlayer?.MentalAttributes);
            PersonalityAttributesMapping.CopyFromModel(personalityAttributesViewModel, currentPlayer?.PersonalityAttributes);
            PhysicalAttributesMapping.CopyFromModel(physicalAttributesViewModel, currentPlayer?.PhysicalAttributes);

            PlayerInformationExtensions.CopyFromPlayer(personalInformationViewModel, currentPlayer);
            PlayerDetailsMapper.CopyFromPlayer(playerDetailsViewModel, currentPlayer);

            UpdateButtonsVisibility();

            RaisePropertyChanged(null);
        }

        /// <summary>
        /// The freeze is lifted before any value is written and restored only after every section
        /// has been copied, so FreezePlayer runs on the edited player. CachedRating is cleared
        /// because the attributes may have changed. PlayerDetails is copied back from the player
        /// last so the view shows the values as the model now holds them. The empty string is the
        /// only return value.
        /// </summary>
        public string SaveViewChanges()
        {
            var playerWasFrozen = RemovePlayerFreezeIfWasFrozen();

            if (currentPlayer != null)
                TechnicalAttributesMapper.CopyToModel(currentPlayer.TechnicalAttributes, technicalAttributesModel);
            if (currentPlayer != null)
                GoalKeeperAttributesMapper.CopyFromViewModel(currentPlayer.GoalKeeperAttributes, goalKeeperAttributesViewModel);
            if (currentPlayer != null)
                HiddenAttributesMapping.CopyToModel(currentPlayer.HiddenAttributes, hiddenAttributesViewModel);
            if (currentPlayer != null)
                MentalAttributesMapping.CopyToModel(currentPlayer.MentalAttributes, mentalAttributesViewModel);
            if (currentPlayer != null)
                PersonalityAttributesMapping.CopyToModel(currentPlayer.PersonalityAttributes, personalityAttributesViewModel);
            if (currentPlayer != null)
                PhysicalAttributesMapping.CopyToModel(currentPlayer.PhysicalAttributes, physicalAttributesViewModel);

            PlayerInformationExtensions.CopyToPlayer(currentPlayer, personalInformationViewModel);
            PlayerDetailsMapper.CopyToPlayer(currentPlayer, playerDetailsViewModel);

            if (playerWasFrozen)
            {
                FreezeManager.GetInstance().FreezePlayer(currentPlayer);
            }

            currentPlayer.CachedRating = null;

            PlayerDetailsMapper.CopyFromPlayer(playerDetailsViewModel, currentPlayer);

            return string.Empty;
        }

        #endregion
        
        #region Private Methods

        /// <summary>
        /// Increment and Decrement go to their own handlers; every other preset goes to
        /// ApplyGenericPreset, which sets absolute values.
        /// </summary>
        private void ApplyPresetCommand(PresetsEnum preset)
        {
            switch (preset)
            {
                case PresetsEnum.Increment:
                    ApplyIncrementPreset(preset);
                    break;
                case PresetsEnum.Decrement:
                    ApplyDecrementPreset(preset);
                    break;
                default:
                    ApplyGenericPreset(preset);
                    break;
            }
        }

        /// <summary>
        /// Fills the six attribute sections with one shared value and sets CA and PA, all through
        /// the view model, so nothing reaches the player until SaveViewChanges. A preset that
        /// matches no case keeps the zero defaults, setting every attribute, CA and PA to 0.
        /// controversy and homeRep stay null for presets that do not set them, which leaves those
        /// fields untouched.
        /// </summary>
        private void ApplyGenericPreset(PresetsEnum preset)
        {
            sbyte baseValue = 0;
            short ca = 0;
            short pa = 0;
            sbyte? controversy = null;
            short? homeRep = null;

            switch (preset)
            {
                // Legend and WorldClass are the only presets that also set the three reputation
                // values; International, Pro and Average set controversy but no reputation; Poor
                // and VeryPoor set neither.
                case PresetsEnum.Legend:
                    baseValue = 20;
                    ca = 200;
                    pa = 200;
                    controversy = 1;
                    homeRep = 10000;
                    break;
                case PresetsEnum.WorldClass:
                    baseValue = 16;
                    ca = 160;
                    pa = 190;
                    controversy = 2;
                    homeRep = 8000;
                    break;
                case PresetsEnum.International:
                    baseValue = 14;
                    ca = 140;
                    pa = 170;
                    controversy = 3;
                    break;
                case PresetsEnum.Pro:
                    baseValue = 12;
                    ca = 120;
                    pa = 150;
                    controversy = 4;
                    break;
                case PresetsEnum.Average:
                    baseValue = 10;
                    ca = 100;
                    pa = 130;
                    controversy = 4;
                    break;
                case PresetsEnum.Poor:
                    baseValue = 5;
                    ca = 50;
                    pa = 100;
                    break;
                case PresetsEnum.VeryPoor:
                    baseValue = 1;
                    ca = 10;
                    pa = 50;
                    break;
            }

            // With a multiplier of 1 the values are scaled by five, for example Legend's 20
            // becomes 100 and its controversy 1 becomes 5. A null controversy stays null after the
            // multiply. The largest result, 100, still fits in sbyte.
            if (AppPaths.Current.AttributesMultiplier == 1)
            {
                baseValue *= 5;
                controversy *= 5;
            }

            // Both the technical and the goalkeeper sections are set, whichever of the two is
            // currently visible.
            TechnicalAttributes.SetAllAttributesToValue(baseValue);
            GoalKeeperAttributes.SetAllAttributesToValue(baseValue);
            HiddenAttributes.SetAllAttributesToValue(baseValue);
            MentalAttributes.SetAllAttributesToValue(baseValue);
            PersonalityAttributes.SetAllAttributesToValue(baseValue);
            PhysicalAttributes.SetAllAttributesToValue(baseValue);

            PersonalInformation.CA = ca;
            PersonalInformation.PA = pa;

            // The one controversy number is also written to InjuryProness and Dirtiness.
            if (controversy.HasValue)
            {
                PersonalityAttributes.Controversy = controversy.Value;
                HiddenAttributes.InjuryProness = controversy.Value;
                HiddenAttributes.Dirtiness = controversy.Value;
            }

            if (homeRep.HasValue)
            {
                PersonalInformation.HomeReputation = homeRep.Value;
                PersonalInformation.CurrentReputation = homeRep.Value;
                PersonalInformation.WorldReputation = homeRep.Value;
            }
        }

        /// <summary>
        /// ShowFreeze is true when the player is not frozen, so the freeze action is offered only
        /// then.
        /// </summary>
        private void UpdateButtonsVisibility()
        {
            ShowFreeze = !FreezeManager.GetInstance().IsFrozen(currentPlayer);

            // Without relations, a contract or a non-null relation list, all four relation actions
            // are hidden and the method returns before reading Relations.
            if (currentPlayer.Information.RelationsTotal <= 0
                || !currentPlayer.HasContract
                || currentPlayer.Information.Relations == null)
            {
                ShowMakeHomeGrown = false;
                ShowMakeCountryGrown = false;
                ShowRemoveIntWithdrawal = false;
                ShowUefaRegistration = false;
                return;
            }

            // The home-grown and country-grown actions are offered only while the matching
            // relation is absent, so each disappears once it has been applied.
            ShowMakeHomeGrown = !currentPlayer.HasRegistrationRelation();
            ShowMakeCountryGrown = !currentPlayer.HasNationalityRelation();

            ShowRemoveIntWithdrawal = currentPlayer.Information.Relations
                .Any(relation => relation is InternationalWithdrawalRelation);

            ShowUefaRegistration = true;
        }

        /// <summary>
        /// The picker filter allows pxml and fmp files, and only the first selected file is used. A
        /// name ending in ".pxml" (case-sensitive) is read as player XML; any other name goes to
        /// the fmp reader. An empty selection returns without reloading. A logged XML import error
        /// does not stop the reload, so the view shows whatever state the player is in.
        /// </summary>
        private void ImportPlayer(object obj)
        {
            CacheHolder.Cache.ShowOpenFileDialog(string.Empty, string.Empty, "pxml;fmp", files =>
            {
                if (files == null || !files.Any())
                {
                    return;
                }

                var selectedFile = files.FirstOrDefault();

                const string expectedValue = ".pxml";
                if (selectedFile.EndsWith(expectedValue))
                {
                    PlayerFileIO.ImportPlayerXml(currentPlayer, selectedFile, out var error);
                    if (error != null)
                    {
                        FrameworkLog.GeneralLogger.Error(error, "Error importing player");
                    }
                }
                else
                {
                    ProgressIdReader.ImportPlayerFromFmp(currentPlayer, selectedFile);
                }

                LoadView();
            });
        }

        /// <summary>
        /// Suggests "ID-DisplayedName" as the file name, for example ID 42 and name "Sam Lee" give
        /// "42-Sam Lee". A blank path from the dialog ends the callback without writing anything.
        /// </summary>
        private void ExportPlayer(object obj)
        {
            var suggestedFileName = $"{currentPlayer.ID}-{currentPlayer.DisplayedName}";

            CacheHolder.Cache.ShowSaveFileDialog(string.Empty, suggestedFileName, "pxml", "pxml",
                filePath =>
                {
                    if (string.IsNullOrWhiteSpace(filePath))
                    {
                        return;
                    }
                    
                    PlayerFileIO.ExportPlayerXml(currentPlayer, filePath, out var playerExportError);
                    if (playerExportError != null)
                    {
                        FrameworkLog.GeneralLogger.Error(playerExportError, "Error exporting player");
                    }
                });
        }

        /// <summary>
        /// Same flow as ExportPlayer but writes text to a csv file; the suggested name puts spaces
        /// around the dash, for example "42 - Sam Lee".
        /// </summary>
        private void ExportCsv(object obj)
        {
            var suggestedFileName = $"{currentPlayer.ID} - {currentPlayer.DisplayedName}";
            CacheHolder.Cache.ShowSaveFileDialog(string.Empty, suggestedFileName, "csv", "csv", filePath =>
            {
                if (string.IsNullOrWhiteSpace(filePath))
                {
                    return;
                }

                PlayerFileIO.ExportPlayerText(currentPlayer, filePath, out var csvExportError);
                if (csvExportError != null)
                {
                    FrameworkLog.GeneralLogger.Error(csvExportError, "Error exporting player");
                }
            });
        }

        /// <summary>
        /// The relation handlers below change the player directly and then refresh the button
        /// flags, since the changed relations decide which actions are shown.
        /// </summary>
        private void RemoveIntWithdrawal(object obj)
        {
            currentPlayer.UpdateCountryRelations();
            UpdateButtonsVisibility();
        }

        private void RegisterForUefa(object obj)
        {
            currentPlayer.RegisterUefaRelations();
            UpdateButtonsVisibility();
        }

        private void FreezePlayer(object obj)
        {
            FreezeManager.GetInstance().FreezePlayer(currentPlayer);
            UpdateButtonsVisibility();
        }

        private void UnfreezePlayer()
        {
            FreezeManager.GetInstance().RemovePlayerFreeze(currentPlayer, false);
            UpdateButtonsVisibility();
        }

        /// <summary>
        /// Runs the action straight away once the warning has been turned off. Otherwise it asks
        /// first, and the callback runs the action only when the result's ShowCancelButton is set.
        /// Whatever is answered, the result's ShowRetryButton value is stored as the hide-warning
        /// setting and saved, so the setting is written on every answer.
        /// </summary>
        private void ShowWarningMessage(Action actionToExecute)
        {
            if (!AppPaths.Current.HidePlayerAttributeReplacementMessage)
            {
                var title = LanguageText.GetTextOrFallback("/MainWindow/Common/AttributesReplaced/@Name",
                    "This action will replace the attributes of this player, once this is done FMRTE cannot get the old values back.\n\rSo if you want to backup this player attributes, please Export it using the 'Export'\n\rDo you want to continue?");
                var checkboxText = LanguageText.GetTextOrFallback("/MainWindow/Common/DontShowAgain/@Name", "Dont show this message again");

                ErrorDialogs.ShowDialogWithFooter(string.Empty, title, checkboxText, DialogButtons.YesNo, dialogResult =>
                {
                    if (dialogResult.ShowCancelButton)
                    {
                        actionToExecute();
                    }

                    AppPaths.Current.HidePlayerAttributeReplacementMessage = dialogResult.ShowRetryButton;
                    
                    AppPaths.Current.Save();
                });
            }
            else
            {
                actionToExecute();
            }
        }

        /// <summary>
        /// Uses the same unfreeze, change and refreeze order as SaveViewChanges, then reloads the
        /// whole view because the generator writes to the player, not to the sections.
        /// </summary>
        private void MakeWonderKid(object obj)
        {
            ShowWarningMessage(() =>
            {
                var playerWasFrozen = RemovePlayerFreezeIfWasFrozen();

                WonderKidGenerator.ApplyGeneratedAttributes(currentPlayer, null);
                currentPlayer.CachedRating = null;

                if (playerWasFrozen)
                {
                    FreezeManager.GetInstance().FreezePlayer(currentPlayer);
                }

                LoadView();
            });
        }

        /// <summary>
        /// Reports whether a freeze was removed so the caller knows to re-apply it. A null manager
        /// or an unfrozen player gives false with no change.
        /// </summary>
        private bool RemovePlayerFreezeIfWasFrozen()
        {
            var freezeManager = FreezeManager.GetInstance();
            if (freezeManager != null)
            {
                if (freezeManager.IsFrozen(currentPlayer))
                {
                    freezeManager.RemovePlayerFreeze(currentPlayer, false);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Looks for an existing snapshot of this player at the game's current date and context. If
        /// there is none, one is created at once; if there is one, a new snapshot is taken only
        /// after the dialog result's ShowCancelButton is set.
        /// </summary>
        private void CreateHistoryPoint(object obj)
        {
            if (!ProgressStorage.SnapshotExists(currentPlayer.ID, GameSession.GetGame(true).CurrentDate, currentPlayer.Context))
            {
                ProgressStorage.CreatePlayerSnapshot(currentPlayer);
                return;
            }

            var messageBoxTitle = LanguageText.GetText("/MainWindow/HistoryPoints/Warning/@Name");
            var messageBoxMessage = LanguageText.GetText("/MainWindow/HistoryPoints/AlreadyExists/@Name");
            ErrorDialogs.ShowDialog(messageBoxTitle, messageBoxMessage,
                DialogButtons.YesNo, result =>
                {
                    if (result.ShowCancelButton)
                    {
                        ProgressStorage.CreatePlayerSnapshot(currentPlayer);
                    }
                });
        }

        /// <summary>
        /// The home-grown action calls UpdateNationalityRelationsAlt and the country-grown action
        /// calls UpdateNationalityRelations.
        /// </summary>
        private void MakeHomeGrown(object obj)
        {
            currentPlayer.UpdateNationalityRelationsAlt();
            UpdateButtonsVisibility();
        }

        private void MakeCountryGrown(object obj)
        {
            currentPlayer.UpdateNationalityRelations();
            UpdateButtonsVisibility();
        }
        #endregion

        /// <summary>
        /// The payload is cast to PresetsEnum; a boxed value of another type throws
        /// InvalidCastException here.
        /// </summary>
        private void message_onMessage(object preset)
        {
            ApplyPresetCommand((PresetsEnum)preset);
        }

        /// <summary>
        /// Sends the Id shown in PersonalInformation, not currentPlayer.ID, as text to the session.
        /// </summary>
        private void message_onMessage()
        {
            SessionHolder.Session.SetText(PersonalInformation.Id.ToString());
        }

        /// <summary>
        /// Same import logic as the dialog callback in ImportPlayer(object), taking the file list
        /// directly; a null or empty list returns without reloading.
        /// </summary>
        private void ImportPlayer(string[] files)
        {
            if (files == null || !files.Any()) return;
            var selectedFile = files.FirstOrDefault();

            const string expectedValue = ".pxml";
            if (selectedFile.EndsWith(expectedValue))
            {
                PlayerFileIO.ImportPlayerXml(currentPlayer, selectedFile, out var error);
                if (error != null)
                {
                    FrameworkLog.GeneralLogger.Error(error, "Error importing player");
                }
            }
            else
            {
                ProgressIdReader.ImportPlayerFromFmp(currentPlayer, selectedFile);
            }

            LoadView();
        }
    }
}
