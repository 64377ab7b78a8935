/*
 * Backs a facepack installer screen: the user picks a folder, an installation mode and a group of
 * target persons, then runs the install and sees a summary. Setting FacepackFolder builds a
 * FacepackInstaller, and SelectedTargetPersons fills the persons list. Both feed that installer
 * through SetPersons, and each change refreshes the description texts bound to the view.
 * InstallFacepack runs the installer inside a loading window, shows counts and copy status, and
 * saves the choices to AppSettings. The constructor restores those choices through
 * LoadFromSettings. The target persons are set before the folder, so a newly created installer
 * receives the persons at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using DordaNix.Helpers;
using DordaNix.Views;
using DordaNix.Views.Facepack;
using DordaNix.Views.MassEdit.Players;
using Norvatec.Framework;
using Norvatec.Framework.Facepacks;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO.Http;
using Norvatec.Framework.Settings;
using Norvatec.Mvvm.ViewModels.AdvancedSearch;
using Norvatec.Mvvm.ViewModels.Presets.Actions;
using System.IO;
using System.Text;
using Norvatec.Mvvm.ViewModels.Common;

namespace Norvatec.Mvvm.ViewModels.Facepack
{
    class FacepackInstallerViewModel : ViewModel
    {
        private readonly IUrlManager urlManager;

        /// <summary>
        /// The base constructor gets false. SetGameContext runs first so the default target group
        /// below can build its persons from the game context. At that point there is no installer,
        /// so the description reads as "no folder selected".
        /// </summary>
        public FacepackInstallerViewModel(GameContext gameContext, IUrlManager urlManager) : base(false)
        {
            this.urlManager = urlManager;
            SetGameContext(gameContext);
            AvailableModes = CollectionHelper.ToObservableCollection(Enum.GetValues<FacepackInstallationMode>());
            AvailableTargetPersons = CollectionHelper.ToObservableCollection(Enum.GetValues<FacepackPersonType>());
            ChangeFacepackFolderCommand = new RelayCommand(ChangeFacepackFolder, true);
            CustomizeTargetPersonsCommand = new RelayCommand(CustomizePersons, true);

            // These defaults apply when no saved settings exist; LoadFromSettings overwrites them
            // otherwise.
            SelectedMode = FacepackInstallationMode.Override;
            SelectedTargetPersons = FacepackPersonType.PlayersNewgens;
            OpenGameFilesFolderCommand = new RelayCommand(() => { urlManager.OpenFolder(FMGameFilesFolder); }, true);
            LoadFromSettings();
        }

        /// <summary>
        /// Clears loaded so that LoadViewIfNotLoaded rebuilds the persons list against the new
        /// context. The list is not rebuilt here, so until then it still holds persons from the
        /// previous context.
        /// </summary>
        internal void SetGameContext(GameContext gameContext)
        {
            this.gameContext = gameContext;
            this.loaded = false;
            UpdateFacepackDescriptions();
            RaisePropertyChanged("FMGameFilesFolder");
        }

        #region Commands

        private ICommand changeFacepackFolderCommand;

        public ICommand ChangeFacepackFolderCommand
        {
            get => changeFacepackFolderCommand;
            set
            {
                this.RaiseAndSetIfChanged(ref changeFacepackFolderCommand, value);
            }
        }

        private ICommand openGameFilesFolderCommand;

        public ICommand OpenGameFilesFolderCommand
        {
            get => openGameFilesFolderCommand;
            set
            {
                this.RaiseAndSetIfChanged(ref openGameFilesFolderCommand, value);
            }
        }

        private ICommand installCommand;

        public ICommand InstallCommand
        {
            get => installCommand;
            set
            {
                this.RaiseAndSetIfChanged(ref installCommand, value);
            }
        }

        private ICommand cancelCommand;

        public ICommand CancelCommand
        {
            get => cancelCommand;
            set
            {
                this.RaiseAndSetIfChanged(ref cancelCommand, value);
            }
        }

        private ICommand customizeTargetPersonsCommand;

        public ICommand CustomizeTargetPersonsCommand
        {
            get => customizeTargetPersonsCommand;
            set
            {
                this.RaiseAndSetIfChanged(ref customizeTargetPersonsCommand, value);
            }
        }

        /// <summary>
        /// Each read of this property builds a new RelayCommand that opens the help page through
        /// urlManager.
        /// </summary>
        public ICommand OpenNeedHelpUrlCommand => new RelayCommand(() =>
        {
            urlManager.OpenUrl(
                "https://docs.example/features/facepack-installer/", null);
        }, true);

        #endregion

        #region Properties

		/// <summary>
		/// Null when no game context is set; it is recomputed on every read.
		/// </summary>
		public string FMGameFilesFolder => gameContext?.GetGameFilesFolder();

        private bool copyToGameGraphicsFolder;

        public bool CopyToGameGraphicsFolder
        {
            get => copyToGameGraphicsFolder;
            set
            {
                this.RaiseAndSetIfChanged(ref copyToGameGraphicsFolder, value);
            }
        }

        /// <summary>
        /// False when the facepack already sits inside the game files folder, so copying is
        /// pointless. The test is a substring match on full paths, so a facepack folder that is a
        /// subfolder of the game files folder gives false. A null folder gives true.
        /// </summary>
        public bool ShouldCopyFacepackToGraphicsFolder
        {
            get
            {
                return facepackFolder is null || !Path.GetFullPath(facepackFolder)
                    .Contains(Path.GetFullPath(FMGameFilesFolder));
            }
        }

        private string facepackFolder;

        /// <summary>
        /// Each assignment throws away the previous installer and builds a new one from the folder.
        /// The current persons are passed to it. If the factory returns null, for an empty path or
        /// a folder with no facepack, the descriptions switch to the matching "not found" texts.
        /// </summary>
        public string FacepackFolder
        {
            get => facepackFolder;
            set
            {
                this.RaiseAndSetIfChanged(ref facepackFolder, value);
                facepackInstaller = FacepackInstallerFactory.Create(facepackFolder);
                facepackInstaller?.SetPersons(persons);
                UpdateFacepackDescriptions();
                RaisePropertyChanged("ShouldCopyFacepackToGraphicsFolder");
            }
        }

        /// <summary>
        /// Has no change notification of its own; UpdateFacepackDescriptions raises it by hand
        /// after each update.
        /// </summary>
        public bool HasFacepackDetected { get; set; }

        private string facepackConfigDescription;

        public string FacepackConfigDescription
        {
            get => facepackConfigDescription;
            private set
            {
                this.RaiseAndSetIfChanged(ref facepackConfigDescription, value);
            }
        }

        private string facepackDescription;

        public string FacepackDescription
        {
            get => facepackDescription;
            private set
            {
                this.RaiseAndSetIfChanged(ref facepackDescription, value);
            }
        }

        /// <summary>
        /// Counts the current persons sequence, or 0 when none is set. With 120 persons, the
        /// fallback text gives "120 persons selected".
        /// </summary>
        public string NumberOfPersonsDescripton
        {
            get
            {
                int totalPersons = persons is not null ? persons.Count() : 0;
                return Localizer.Translate("Common/PersonsSelected", "###TOTAL### persons selected", true)
                    .Replace("###TOTAL###", totalPersons.ToString());
            }
        }

        public string ModeDescription
        {
            get
            {
                return Localizer.Translate($"FacepackInstaller/Mode/" +
                              $"{SelectedMode}/@Description", string.Empty, true);
            }
        }

        private IEnumerable<FacepackInstallationMode> availableModes;

        public IEnumerable<FacepackInstallationMode> AvailableModes
        {
            get => availableModes;
            private set
            {
                this.RaiseAndSetIfChanged(ref availableModes, value);
            }
        }

        private FacepackInstallationMode selectedMode;

        public FacepackInstallationMode SelectedMode
        {
            get => selectedMode;
            // ModeDescription depends on this value, so its notification is raised here as well.
            set
            {
                this.RaiseAndSetIfChanged(ref selectedMode, value);
                RaisePropertyChanged("ModeDescription");
            }
        }

        private IEnumerable<FacepackPersonType> availableTargetPersons;

        public IEnumerable<FacepackPersonType> AvailableTargetPersons
        {
            get => availableTargetPersons;
            private set
            {
                this.RaiseAndSetIfChanged(ref availableTargetPersons, value);
            }
        }

        private FacepackPersonType selectedTargetPersons;

        /// <summary>
        /// The code after the set runs no matter what value is assigned, so it always rebuilds the
        /// persons list from the current game context. Without a context, the list is left as it
        /// was.
        /// </summary>
        public FacepackPersonType SelectedTargetPersons
        {
            get => selectedTargetPersons;
            set
            {
                this.RaiseAndSetIfChanged(ref selectedTargetPersons, value);

                // The player and staff lists sort the human-managed persons first. OrderBy is a
                // stable sort, so the game's order stays the same inside each group. For players
                // A, B, C, where C is on a human team, the result is C, A, B.
                if (gameContext is not null)
                {
                    if (value == FacepackPersonType.AllPlayers)
                    {
                        var gamerPlayers = GetHumanControlledPlayers();
                        var list = gameContext.Players.OrderBy(item => gamerPlayers.Contains(item) ? 0 : 1).ToList();
                        UpdatePersons(list);
                    }
                    else if (value == FacepackPersonType.AllStaff)
                    {
                        var gamerStaff = GetHumanControlledStaff();
                        var list = gameContext.StaffMembers.OrderBy(item => gamerStaff.Contains(item) ? 0 : 1).ToList();
                        UpdatePersons(list);
                    }
                    else if (value == FacepackPersonType.PlayersNewgens)
                    {
                        var gamerPlayers = GetHumanControlledPlayers();
                        var list = gameContext.Players.Where(x => x.IsRegen).OrderBy(item => gamerPlayers.Contains(item) ? 0 : 1).ToList();
                        UpdatePersons(list);
                    }
                    else if (value == FacepackPersonType.HumanControlledPlayers)
                    {
                        var gamerPlayers = GetHumanControlledPlayers();
                        UpdatePersons(gamerPlayers);
                    }
                    else UpdatePersons(Enumerable.Empty<IPerson>());
                }
            }
        }

        /// <summary>
        /// Managers without a team are skipped. A player can appear twice if two human managers
        /// share a team.
        /// </summary>
        private List<Player> GetHumanControlledPlayers()
        {
            return gameContext.HumanManagers.Where(x => x.Team is not null).SelectMany(x => x.Team.Players).ToList();
        }

        /// <summary>
        /// Skips managers whose team or club is null, and takes every staff member of each
        /// human-managed club.
        /// </summary>
        private List<Staff> GetHumanControlledStaff()
        {
            return gameContext.HumanManagers.Where(x => x.Team is not null && x.Team.Club is not null).SelectMany(x => x.Team.Club.AllStaffMembers).ToList();
        }

        private bool allowDuplicates;

        public bool AllowDuplicates
        {
            get => allowDuplicates;
            set
            {
                this.RaiseAndSetIfChanged(ref allowDuplicates, value);
            }
        }

        private void ChangeFacepackFolder(object obj)
        {
            WindowManager.Instance.ShowSelectFolderDialog(folder =>
            {
                FacepackFolder = folder;
            }, null, null);
        }

        private IEnumerable<IPerson> persons;

        /// <summary>
        /// Stores the sequence as given, without copying it. The installer only receives it when
        /// one exists; FacepackFolder passes it on when the installer is created later.
        /// </summary>
        private void UpdatePersons(IEnumerable<IPerson> persons)
        {
            this.persons = persons;
            if (facepackInstaller is not null)
            {
                facepackInstaller.SetPersons(this.persons);
                UpdateFacepackDescriptions();
            }
            RaisePropertyChanged("NumberOfPersonsDescripton");
        }

        /// <summary>
        /// Builds the two description texts from the installer. With no installer, the text depends
        /// on whether a folder path was entered at all.
        /// </summary>
        private void UpdateFacepackDescriptions()
        {
            if (facepackInstaller is null)
            {
                this.FacepackDescription = string.IsNullOrWhiteSpace(facepackFolder)
                    ? Localizer.Translate("FacepackInstaller/Messages/" +
                                 "NoFacepackFolderSelected", "No facepack folder selected", true)
                    : Localizer.Translate("FacepackInstaller/Messages/" +
                                 "NoFacepackFound", "No facepack found", true);
                FacepackConfigDescription = string.Empty;
                HasFacepackDetected = false;
            }
            else
            {
                FacepackDescription = facepackInstaller.GetDescription();
                FacepackConfigDescription = facepackInstaller.GetConfigDescription();
                HasFacepackDetected = true;
            }
            RaisePropertyChanged("HasFacepackDetected");
        }

        #endregion

        /// <summary>
        /// Stops with an alert when no installer exists. Otherwise the work runs inside a custom
        /// loading window that supplies a progress view model and a cancellation token.
        /// </summary>
        public void InstallFacepack()
        {
            if (facepackInstaller is null)
            {
                UIHelper.ShowAlert(Localizer.Translate("FacepackInstaller/Messages/" +
                                  "NoFacepackFolderSelected", "No facepack folder selected", true));
                return;
            }

            WindowManager.Instance.ShowCustomLoadingWindow((vm, token) =>
            {
                try
                {
                    vm.Title = Localizer.Translate("FacepackInstaller/Messages/" +
                                      "ProcessingFacepack", "Processing facepack", true);
                    FacepackInstallationResult result;
                    string destinationFolder;
                    // This is only the starting total. The installer's phase callback below
                    // replaces the title, resets the counter and sets a new total for each phase.
                    vm.Total = persons.Count();
                    // Duplicates, mode and persons are pushed to the installer right before the
                    // run, so the current UI choices win over any earlier calls.
                    facepackInstaller.SetAllowDuplicates(allowDuplicates)
                        .SetMode(selectedMode)
                        .SetPersons(persons);

                    // A copy happens only when the user asked for it and the facepack is not
                    // already inside the game files folder. An empty destination is passed when no
                    // copy should be made.
                    if (CopyToGameGraphicsFolder &&
                               ShouldCopyFacepackToGraphicsFolder)
                    {
                        // The copy goes to a version-named subfolder of the game files folder. A
                        // GameVersion of 24 gives "NORVATEC-Faces-24".
                        destinationFolder = System.IO.Path.Combine(FMGameFilesFolder, $"NORVATEC-Faces-{gameContext.GameVersion}");
                    }
                    else destinationFolder = string.Empty;
                    // The callback receives a title and a total for each phase. vm.IncrementValue
                    // advances the progress, and the token lets the window cancel the run.
                    result = facepackInstaller.Install(
                        destinationFolder, (title, total) =>
                        {
                            vm.Title = title;
                            vm.CurrentValue = 0;
                            vm.Total = total;
                        }, vm.IncrementValue, token);

                    ShowInstallationResult(result);
                }
                catch (Exception e)
                {
                    // Any failure is logged and shown as an alert instead of escaping the loading
                    // window.
                    AppLogger.Logger.Error(e);
                    UIHelper.ShowAlert(e.Message);
                }
                finally
                {
                    // Runs after success and after failure alike. It refreshes the descriptions
                    // and stores the current choices.
                    UpdateFacepackDescriptions();
                    var settings = new LastFacepackSettings
                    {
                        Mode = SelectedMode,
                        TargetPersons = SelectedTargetPersons,
                        AllowDuplicates = AllowDuplicates,
                        CopyToGameGraphicsFolder = CopyToGameGraphicsFolder,
                        FacepackFolder = facepackFolder
                    };
                    // The settings are saved only when they differ from the stored ones by Equals,
                    // so repeated installs with the same choices do not write the file again.
                    if (AppSettings.Instance.LastFacepackSettings is null ||
                        !AppSettings.Instance.LastFacepackSettings.Equals(settings))
                    {
                        AppSettings.Instance.LastFacepackSettings = settings;
                        AppSettings.Instance.Save();
                    }
                }
            }, null);
        }

        /// <summary>
        /// Uses the property setters, so each restored value triggers its side effects. The target
        /// persons are rebuilt before the folder is set, so the new installer starts with them.
        /// </summary>
        private void LoadFromSettings()
        {
            var lastSettings = AppSettings.Instance.LastFacepackSettings;
            if (lastSettings is not null)
            {
                SelectedMode = lastSettings.Mode;
                SelectedTargetPersons = lastSettings.TargetPersons;
                AllowDuplicates = lastSettings.AllowDuplicates;
                CopyToGameGraphicsFolder = lastSettings.CopyToGameGraphicsFolder;
                FacepackFolder = lastSettings.FacepackFolder;
            }
        }

        private GameContext gameContext;
        /// <summary>
        /// Created lazily and then reused, so the search dialog keeps its filters between openings.
        /// </summary>
        private AdvancedSearchViewModel advancedSearchViewModel;

        /// <summary>
        /// Selecting persons here replaces the persons list but leaves SelectedTargetPersons
        /// unchanged. Setting that property again rebuilds the list and drops this choice.
        /// </summary>
        private void CustomizePersons(object obj)
        {
            if (advancedSearchViewModel is null)
            {
                advancedSearchViewModel =
                    new AdvancedSearchViewModel();
            }
            
            // The game context is set again on every opening, in case SetGameContext changed it
            // since the last call.
            advancedSearchViewModel.SetGameContext(gameContext);

            advancedSearchViewModel.ShowClubFilters = false;
            WindowManager.Instance.ShowAdvancedSearchDialog(advancedSearchViewModel,
                result =>
                {
                    // A null result or a type other than a player or staff sequence leaves the
                    // current persons unchanged. Player sequences are tested first.
                    if (result.Item1 is not null)
                    {
                        if (result.Item1 is IEnumerable<Player> players) UpdatePersons(players);
                        else if (result.Item1 is IEnumerable<Staff> staffMembers)
                            UpdatePersons(staffMembers);
                    }
                }, WindowManager.Instance.MassEditSearchDialogId);
        }

        private FacepackInstaller facepackInstaller;

        /// <summary>
        /// Builds one multi-line message from the result counts and the copy status and shows it in
        /// an information dialog.
        /// </summary>
        private void ShowInstallationResult(FacepackInstallationResult result)
        {
            var sb = new StringBuilder();
            string resultTitle = Localizer.Translate("FacepackInstallationResult",
                "Facepack installation result:", true);
            string savedFaces = Localizer.Translate("NumberOfFacesInstalled",
                "Number of faces installed:", true);
            string preservedFaces = Localizer.Translate("NumberOfFacesPreserved",
                "Number of faces preserved:", true);
            string insufficientFacesMessage = Localizer.Translate("NotEnoughFaces",
                "Given your current choices, there aren't " +
                "sufficient faces for all the selected persons.", true);
            string personsMissedFacesMessage = Localizer.Translate(
                "NumberOfMissingFaces",
                "Number of selected persons that didn't get a face:", true);
            string copyToGraphicsFolderMessage = Localizer.Translate(
                "CopyFilesToGraphicsFolder",
                "Please copy your facepack to FM graphics folder:", true);
            string copyToGraphicsFolderSuccessMessage = Localizer.Translate(
                "FacepackInstaller/Messages/CopyFilesSuccess",
                "Facepack folder was copied successfully to", true);
            string copyToGraphicsFolderAbortedMessage = Localizer.Translate(
                "FacepackInstaller/Messages/CopyFilesAborted",
                "The copy of facepack folder to the game graphics folder was aborted", true);
            string copyToGraphicsFolderErrorMessage = Localizer.Translate(
                "FacepackInstaller/Messages/CopyFilesFailed",
                "An error occurred when copying facepack folder to", true);
            string copyToGraphicsFolderErrorDetailMessage = Localizer.Translate(
                "Common/ERROR", "Error", true);
            string sectionTitle = Localizer.Translate("Common/Information", "Information", true);

            sb.AppendLine(resultTitle);
            sb.AppendLine($"  {savedFaces} {result.InstalledFaces}");
            // Preserved and kept faces are shown as one figure. For example, 10 preserved plus 5
            // kept shows 15.
            sb.AppendLine($"  {preservedFaces} {result.PreservedFaces + result.KeptFaces}");

            // The shortage block only appears when some selected persons got no face.
            if (result.MissingFaces > 0)
            {
                sb.AppendLine();
                sb.AppendLine(insufficientFacesMessage);
                sb.AppendLine($"  {personsMissedFacesMessage} {result.MissingFaces}");
            }

            // When the facepack is outside the game files folder and no successful copy happened,
            // the message asks the user to copy it by hand and shows the target folder.
            if (!facepackFolder.Contains(FMGameFilesFolder))
            {
                if (result.CopyResult is null || result.CopyResult.Status != CopyFilesStatus.Success)
                {
                    sb.AppendLine();
                    sb.AppendLine(copyToGraphicsFolderMessage);
                    sb.AppendLine(FMGameFilesFolder);
                }
            }

            // Without a copy result, no copy was attempted, so no copy status lines are added.
            if (result.CopyResult is not null)
            {
                switch (result.CopyResult.Status)
                {
                    case CopyFilesStatus.Success:
                        sb.AppendLine();
                        sb.AppendLine(copyToGraphicsFolderSuccessMessage);
                        sb.AppendLine(result.CopyResult.DestinationFolder);
                        break;
                    case CopyFilesStatus.Aborted:
                        sb.AppendLine();
                        sb.AppendLine(copyToGraphicsFolderAbortedMessage);
                        break;
                    case CopyFilesStatus.Error:
                        sb.AppendLine();
                        sb.AppendLine(copyToGraphicsFolderErrorMessage);
                        sb.AppendLine(result.CopyResult.DestinationFolder);
                        sb.AppendLine(
                            $"{copyToGraphicsFolderErrorDetailMessage}: {result.CopyResult.ErrorMessage}");
                        break;
                }
            }

            UIHelper.ShowMessage(sectionTitle, sb.ToString());
        }

        private bool loaded;

        /// <summary>
        /// Builds the persons list the first time the view is shown with a game context. Assigning
        /// SelectedTargetPersons to itself reruns its setter, which rebuilds the list for the
        /// current context. Without a context, loaded stays false and the next call tries again.
        /// </summary>
        internal void LoadViewIfNotLoaded()
        {
            if (!loaded)
            {
                if (gameContext is not null)
                {
                    SelectedTargetPersons = SelectedTargetPersons;
                    loaded = true;
                }
            }
        }
    }
}
