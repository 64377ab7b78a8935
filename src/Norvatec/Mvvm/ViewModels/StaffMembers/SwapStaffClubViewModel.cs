/*
 * Holds the club name and the role one side of a staff swap holds there, both notified on change.
 */
namespace Norvatec.Mvvm.ViewModels.StaffMembers
{
    internal class SwapStaffClubViewModel : ViewModel
    {
        public string Name
        {
            get => name;
            set => RaiseAndSetIfChanged(ref name, value);
        }

        public string Role
        {
            get => role;
            set => RaiseAndSetIfChanged(ref role, value);
        }

        private string name;
        private string role;
    }
}
