/*
 * Hosts one view model per stage of a competition. LoadView refreshes fixtures if the in-game date
 * changed and wraps each stage by its type. If the stages are unchanged, it reloads the existing
 * view models; otherwise it replaces them and picks a selection. Selecting a stage loads that
 * stage's view, and saving delegates to the selected stage. Until the user opts out, an
 * experimental-feature warning is shown on each load.
 */
using AsyncAwaitBestPractices.MVVM;
using Norvatec.Framework.Extensions;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.CompetitionStages;
using Norvatec.Framework.GameObjects.Fixtures;
using Norvatec.Mvvm.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Norvatec.Mvvm.ViewModels.Competitions.Stages
{
    using Settings = Norvatec.Framework.Settings.Settings;
    internal partial class StagesViewModel : ViewModel, IGenericView, ISavableView
    {
        private readonly League competition;
        private IEnumerable<BaseStageViewModel> stages;
        private BaseStageViewModel selectedStage;

        internal StagesViewModel(League competition)
            : base(false)
        {
            this.competition = competition;
        }

        public IEnumerable<BaseStageViewModel> Stages
        {
            get => stages;
            set => RaiseAndSetIfChanged(ref stages, value);
        }

        public BaseStageViewModel SelectedStage
        {
            get => selectedStage;
            set
            {
                RaiseAndSetIfChanged(ref selectedStage, value);
                // Selecting a stage triggers its own load, so the bound stage view is filled when
                // it becomes current.
                value?.LoadView();
            }
        }

        public void LoadView()
        {
            // This runs first so that stage fixtures reflect the current in-game date before the
            // view models read them.
            competition.GameContext.generalController.ReloadFixturesIfIngameDateChanged();
            var viewModels = competition.ActualCompetition.Stages
                .Select(x =>
                {
                    if (x is GroupStage groupStage) return new GroupStageViewModel(groupStage);
                    if (x is LeagueStage leagueStage) return new LeagueStageViewModel(leagueStage);
                    if (x is CupStage cupStage) return new CupStageViewModel(cupStage);
                    // Stages of any other type are logged and dropped by the following Where.
                    Logger.Warning($"Tried to load an unknown stage: {x}");
                    return (BaseStageViewModel)null;
                })
                .Where(vm => vm != null)
                .ToList();

            // The existing list is reused when it has the same count and every old view model's
            // stage appears among the new ones. This keeps the current selection and bindings, and
            // the freshly built view models are discarded.
            if (Stages is not null &&
                Stages.Count() == viewModels.Count &&
                Stages.All(x => viewModels.Any(vm => vm.Stage == x.Stage)))
            {
                foreach (var viewModel in Stages) viewModel.LoadView();
            }
            else
            {
                // New view models are loaded before being published. Stages is set before the
                // selection because the helper reads Stages and each view model's
                // UnfilteredFixtures.
                foreach (var viewModel in viewModels) viewModel.LoadView();
                Stages = viewModels;
                SelectedStage = KeepSelectedStageOrSelectTheCurrentStageBeingPlayed();
            }

            ShowWarningMessage();
        }

        private static void ShowWarningMessage()
        {
            if (!Settings.Default.HideCompetitionStagesExperimentalMessage)
            {
                var title = Tr("Common/ExperimentalFeature", "Experimental Feature", true).ToUpper();
                var message = Tr("Common/FeatureExperimentalStage", "This feature is in an experimental stage.", true);
                var feelFreeToUseIt = Tr("Common/FeelFreeToUseItButCarefully", "Fell free to give it a try, but use it carefully.", true);
                var backupWarning = Tr("Stages/BackupYourSaveBeforeEditingTeams", "If you pretend to change home/away teams, or swap teams within groups, make sure that you have a backup of your save game before applying any of those changes.", true);
                var fullMessage = $"{message}{Environment.NewLine}{Environment.NewLine}{feelFreeToUseIt}{Environment.NewLine}{Environment.NewLine}{backupWarning}";

                var checkboxMessage = Tr("/MainWindow/AddRemove/DontShowAgain/@Name", "Please do not show me this again");
                // The callback stores the checkbox state and saves settings, so leaving it
                // unchecked keeps the warning on the next load.
                DialogManager.ShowOkDialog(title, fullMessage, checkboxMessage, OkDialogType.Warning, result =>
                {
                    Settings.Default.HideCompetitionStagesExperimentalMessage = result.Checked;
                    Settings.Default.Save();
                });
            }
        }

        public string SaveViewChanges()
        {
            // Only the selected stage's changes are saved; with no selection, nothing is saved but
            // the message is still returned.
            SelectedStage?.SaveViewChanges();
            return Tr("/MainWindow/Attributes/League/SaveMessage/@Name");
        }

        private BaseStageViewModel KeepSelectedStageOrSelectTheCurrentStageBeingPlayed()
        {
            // Matching is done on Stage rather than on the view model, since the previous
            // selection is an instance from the replaced list.
            var previousSelectedStage = Stages.FirstOrDefault(x => x?.Stage == SelectedStage?.Stage);
            if (previousSelectedStage is not null) return previousSelectedStage;

            // This picks the first stage with any fixture lacking a result, otherwise the first
            // stage, or null when there are no stages.
            var stageInPlay = Stages.FirstOrDefault(x => x.UnfilteredFixtures.Any(fixture => fixture is not FixtureResult)) ?? Stages.FirstOrDefault();
            return stageInPlay;
        }
    }
}
