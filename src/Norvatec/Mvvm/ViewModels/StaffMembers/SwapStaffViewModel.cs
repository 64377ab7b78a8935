/*
 * Drives the staff swap page. StaffA is the page's staff member, StaffB is picked through a search
 * dialog, and a StaffReassignment holds the pending swap. LoadView must run first: it creates the
 * reassignment for StaffA and resets the B side, the swap flags, the status and the notes. When a
 * staff member is picked, ChangeStaffB_Completed fills the B side and enables a swap for each job
 * either side holds. It then gives StaffB to the reassignment and turns its ReportLevel into
 * Notes. Once both sides are set, SaveViewChanges calls ShowNotReadyMessage and marks the
 * operation done, so the next SelectStaffB reloads the view first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;

using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Enums.Search;
using Norvatec.Mvvm.Interfaces;
using Norvatec.Mvvm.ViewModels.Search;
using Norvatec.Framework;

namespace Norvatec.Mvvm.ViewModels.StaffMembers
{
    internal partial class SwapStaffViewModel : ViewModel, IGenericView, ISavableView
    {
        /// <summary>
        /// The staff member whose page this is stays StaffA; the other side is picked with
        /// SelectStaffBCommand.
        /// </summary>
        public SwapStaffViewModel(Staff staff)
        {
            // Set through the property, so the binding sees StaffA as soon as it is built.
            StaffA = staff;
            SelectStaffBCommand = new RelayCommand(SelectStaffB, true);
        }

        public ICommand SelectStaffBCommand { get; private set; }
        
        /// <summary>
        /// The default ReportLevel is read as "no problem" by ValidateSwap and is what LoadView
        /// resets to.
        /// </summary>
        public ReportLevel SwapValidationStatus
        {
            get => swapValidationStatus;
            set => RaiseAndSetIfChanged(ref swapValidationStatus, value);
        }

        public string StaffAName
        {
            get => staffAName;
            set => RaiseAndSetIfChanged(ref staffAName, value);
        }

        public string StaffBName
        {
            get => staffBName;
            set => RaiseAndSetIfChanged(ref staffBName, value);
        }

        public string Notes
        {
            get => notes;
            set => RaiseAndSetIfChanged(ref notes, value);
        }

        public Staff StaffA
        {
            get => staffA;
            set => RaiseAndSetIfChanged(ref staffA, value);
        }

        public SwapStaffClubViewModel StaffAClub
        {
            get => staffAClub;
            set => RaiseAndSetIfChanged(ref staffAClub, value);
        }

        public SwapStaffNationViewModel StaffANation
        {
            get => staffANation;
            set => RaiseAndSetIfChanged(ref staffANation, value);
        }

        public Staff StaffB
        {
            get => staffB;
            set => RaiseAndSetIfChanged(ref staffB, value);
        }

        public SwapStaffClubViewModel StaffBClub
        {
            get => staffBClub;
            set => RaiseAndSetIfChanged(ref staffBClub, value);
        }

        public SwapStaffNationViewModel StaffBNation
        {
            get => staffBNation;
            set => RaiseAndSetIfChanged(ref staffBNation, value);
        }

        public bool ShowClubForStaffA
        {
            get => showClubForStaffA;
            set => RaiseAndSetIfChanged(ref showClubForStaffA, value);
        }

        public bool ShowNationForStaffA
        {
            get => showNationForStaffA;
            set => RaiseAndSetIfChanged(ref showNationForStaffA, value);
        }

        public bool ShowClubForStaffB
        {
            get => showClubForStaffB;
            set => RaiseAndSetIfChanged(ref showClubForStaffB, value);
        }

        public bool ShowNationForStaffB
        {
            get => showNationForStaffB;
            set => RaiseAndSetIfChanged(ref showNationForStaffB, value);
        }

        /// <summary>
        /// True when either side holds a club job; set only after StaffB is picked.
        /// </summary>
        public bool CanSwapClub
        {
            get => canSwapClub;
            set => RaiseAndSetIfChanged(ref canSwapClub, value);
        }

        public bool CanSwapNation
        {
            get => canSwapNation;
            set => RaiseAndSetIfChanged(ref canSwapNation, value);
        }
        /// <summary>
        /// Read-only; SetSwapOptions changes the field and raises the notification by hand.
        /// </summary>
        public bool SwapNation => swapNation;

        public bool SwapClub => swapClub;

        public string SaveViewChanges()
        {
            // After one save, further saves do nothing and return an empty message until LoadView
            // clears the flag.
            if (operationCompleted)
                return String.Empty;

            // Without both people nothing is done, and the message is empty.
            if (StaffA == null || StaffB == null)
                return String.Empty;
            
            // Uses the reassignment made in LoadView; StaffB can only be set after that
            // reassignment has been given the other person.
            swapStaffCommand.ShowNotReadyMessage();
            operationCompleted = true;

            return LanguageText.GetText("/MainWindow/Swap/StaffSwapSaveMessage/@Name");
        }
        
        /// <summary>
        /// Shows StaffA's jobs and starts over: no second person, nothing to swap, a new
        /// reassignment for StaffA.
        /// </summary>
        public void LoadView()
        {
            operationCompleted = false;
            // A new reassignment each time, so a partner picked earlier is dropped.
            swapStaffCommand = new StaffReassignment(StaffA);

            // A null StaffA gives a null name, and GetClubJob and GetNationJob both return null,
            // so neither job row shows.
            StaffAName = StaffA?.DisplayedName;
            StaffAClub = GetClubJob(StaffA);
            StaffANation = GetNationJob(StaffA);
            ShowClubForStaffA = StaffAClub != null;
            ShowNationForStaffA = StaffANation != null;

            // The B side is cleared completely, so a reload always starts with no partner.
            StaffB = null;
            StaffBName = String.Empty;
            StaffBClub = null;
            StaffBNation = null;
            ShowClubForStaffB = false;
            ShowNationForStaffB = false;

            CanSwapClub = false;
            CanSwapNation = false;
            // Runs after the reassignment is created, so its IsOnLoan and IsNationalFocus are
            // cleared as well.
            SetSwapOptions(false, false);
            SwapValidationStatus = default(ReportLevel);
            Notes = String.Empty;
        }

        /// <summary>
        /// A picked staff member becomes StaffB. A job is swapped where either side holds one, and
        /// the reassignment is checked at once so Notes tells what a save will do.
        /// </summary>
        private void ChangeStaffB_Completed(SearchItemResultViewModel item)
        {
            // A null result, or a picked object that is not a Staff, leaves the current StaffB and
            // notes as they are.
            if (!(item?.Object is Staff staff))
                return;

            StaffB = staff;
            StaffBName = staff.DisplayedName;
            StaffBClub = GetClubJob(staff);
            StaffBNation = GetNationJob(staff);
            ShowClubForStaffB = StaffBClub != null;
            ShowNationForStaffB = StaffBNation != null;

            // Example: StaffA has only a club job and StaffB only a national one; both flags
            // become true, because each job exists on one side.
            CanSwapClub = ShowClubForStaffA || ShowClubForStaffB;
            CanSwapNation = ShowNationForStaffA || ShowNationForStaffB;
            SetSwapOptions(CanSwapClub, CanSwapNation);

            // The partner and swap options are set before ValidateSwap, so the evaluation sees the
            // full assignment.
            swapStaffCommand.OtherStaff = staff;
            ValidateSwap();
        }

        /// <summary>
        /// The club job swaps the club contracts (IsOnLoan) and the national one the national-team
        /// contracts (IsNationalFocus).
        /// </summary>
        private void SetSwapOptions(bool club, bool nation)
        {
            swapClub = club;
            swapNation = nation;
            RaisePropertyChanged(nameof(SwapClub));
            RaisePropertyChanged(nameof(SwapNation));

            // The flags on the view model are updated even when there is no reassignment yet to
            // pass them to.
            if (swapStaffCommand == null)
                return;

            swapStaffCommand.IsOnLoan = club;
            swapStaffCommand.IsNationalFocus = nation;
        }

        /// <summary>
        /// Null when the staff member has no club team.
        /// </summary>
        private static SwapStaffClubViewModel GetClubJob(Staff staff)
        {
            // A null staff object or a missing team both end in null.
            var team = staff?.Team;
            if (team == null)
                return null;

            // The club name may be null when the team has no Club; the role comes from TeamJob.
            return new SwapStaffClubViewModel { Name = team.Club?.Name, Role = staff.TeamJob };
        }

        /// <summary>
        /// Null when the staff member has no national team.
        /// </summary>
        private static SwapStaffNationViewModel GetNationJob(Staff staff)
        {
            var team = staff?.NationalTeam;
            if (team == null)
                return null;

            // The national team's name is also read through its Club, and the role comes from
            // NationalTeamJob.
            return new SwapStaffNationViewModel { Name = team.Club?.Name, Role = staff.NationalTeamJob };
        }

        private void SelectStaffB()
        {
            // After a save, picking again first rebuilds the reassignment and clears the previous
            // partner.
            if (operationCompleted)
            {
                LoadView();
            }
            
            // StaffA's Context is read without a null check, so StaffA must be set when this
            // command runs.
            var vm = new SearchItemsViewModel(StaffA.Context, SearchItemType.Staff)
            {
                Title = LanguageText.GetText("/MainWindow/Swap/SwapStaff/@Name"),
                Description = LanguageText.GetText("/MainWindow/Swap/SwapStaffSearch/@Name")
            };
            
            CacheHolder.DialogService.ShowSearchItemsDialog(vm, ChangeStaffB_Completed, null);
        }
        
        private void ValidateSwap()
        {
            // The status is stored before it is checked, so the view shows it even when there is
            // no error.
            var status = swapStaffCommand.EvaluateAssignment();
            SwapValidationStatus = status;
            
            // Any status other than the default replaces the swap description with a translated
            // error message.
            if (SwapValidationStatus != default(ReportLevel))
            {
                Notes = GetTranslatedErrorMessage(SwapValidationStatus);
                
                return;
            }

            // The combined case is tested first; otherwise the club-only branch would also catch
            // it.
            if (SwapClub && SwapNation)
            {
                Notes = $"'{StaffAName}' will swap all his jobs with '{StaffBName}'";
                return;
            }
            
            if (SwapClub)
            {
                Notes = $"'{StaffAName}' will swap his club job with '{StaffBName}'";
                return;
            }
            
            if (SwapNation)
            {
                Notes = $"'{StaffAName}' will swap his national team job with '{StaffBName}'";
                return;
            }

            // No error and nothing to swap leaves the notes empty.
            Notes = String.Empty;
        }

        private static string GetTranslatedErrorMessage(ReportLevel validationStatus)
        {
            // Example: UnknownError falls back to "Unknown error", while a status not in the table
            // falls back to an empty string.
            var defaultText = DefaultErrorMessages.ContainsKey(validationStatus)
                ? DefaultErrorMessages[validationStatus]
                : String.Empty;
            
            // The text path is built from the enum name, for example
            // "/MainWindow/Swap/UnknownError/@Name".
            return LanguageText.GetTextOrFallback($"/MainWindow/Swap/{validationStatus}/@Name", defaultText);
        }

        /// <summary>
        /// Fallback texts shared by all instances, used only when the language text has no entry.
        /// </summary>
        private static Dictionary<ReportLevel, string> DefaultErrorMessages = new Dictionary<ReportLevel, string>
        {
            { ReportLevel.CanSwapWithDefaultCloseStaff, "Please select a different person" },
            { ReportLevel.GamerCannotProvideJob, "Gamers can only be Managers" },
            { ReportLevel.NoPersonToSwapWithFound, "Please select a person to swap with" },
            { ReportLevel.NoValueToCertainFields, "Please select the job (club/nation) you want to swap" },
            { ReportLevel.ValuesMustBeTheSame, "You can only swap staff members that have the same job or are free agents" },
            { ReportLevel.UnknownError, "Unknown error" },
        };

        private Staff staffA;
        private Staff staffB;
        private SwapStaffClubViewModel staffAClub;
        private SwapStaffNationViewModel staffANation;
        private SwapStaffClubViewModel staffBClub;
        private SwapStaffNationViewModel staffBNation;
        private string staffAName;
        private string staffBName;
        private string notes;
        private bool showClubForStaffA;
        private bool showNationForStaffA;
        private bool showClubForStaffB;
        private bool showNationForStaffB;
        private bool swapClub;
        private bool swapNation;
        private bool canSwapClub;
        private bool canSwapNation;
        /// <summary>
        /// Set by SaveViewChanges and cleared by LoadView; it blocks a second save of the same
        /// swap.
        /// </summary>
        private bool operationCompleted;
        /// <summary>
        /// Null until LoadView runs, and replaced on each LoadView.
        /// </summary>
        private StaffReassignment swapStaffCommand;
        private ReportLevel swapValidationStatus;
    }
}
