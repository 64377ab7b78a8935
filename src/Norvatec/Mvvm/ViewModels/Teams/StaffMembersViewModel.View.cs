namespace Norvatec.Mvvm.ViewModels.Teams
{
    using System.Collections.ObjectModel;

    using Norvatec.Framework.GameObjects;

    internal partial class StaffMembersViewModel
    {
        private ObservableCollection<Staff> staffMembers;
    }
}
