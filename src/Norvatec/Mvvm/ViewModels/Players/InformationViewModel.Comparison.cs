using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Norvatec.Framework.Scout.Settings;
using Norvatec.Mvvm.ViewModels.Menus;

namespace Norvatec.Mvvm.ViewModels.Players
{
    /// <summary>
    /// What the player comparison reads from each player's information: the attribute groups and
    /// the personal information alone, and the menu of roles and duties whose attributes it
    /// highlights.
    /// </summary>
    internal partial class InformationViewModel
    {
        /// <summary>
        /// The six attribute groups and the personal information (reputations, CA, PA) of the
        /// player, loaded as the page loads them.
        /// </summary>
        internal void LoadAttributes() => LoadView();

        /// <summary>
        /// One item that clears the highlighting (highlightAttributes with no role and duty), then
        /// one item per general position of the roles and duties settings, holding its roles, each
        /// holding its duties; a duty runs changeRoleCommand with the (role, duty) pair. The duties
        /// carry no rate: the build has no duty rating (see the README).
        /// </summary>
        internal ObservableCollection<MenuItemViewModel> CreateRolesMenu(ICommand changeRoleCommand, Action<RoleAndDutyViewModel, DutyViewModel> highlightAttributes)
        {
            var menu = new ObservableCollection<MenuItemViewModel>
            {
                new MenuItemViewModel(true)
                {
                    Header = LanguageText.GetTextOrFallback("/MainWindow/RolesAndDuties/None/@Name", "None"),
                    Command = new RelayCommand(() => highlightAttributes(null, null), true)
                }
            };

            var definitions = PositionRolesAndDutiesSettings.GetInstance().GeneralPositionToRoleAndDutiesDefinitionsMap;
            foreach (var (position, roles) in definitions.OrderBy(x => x.Key))
            {
                var positionItem = new MenuItemViewModel { Header = position.ToString() };
                foreach (var definition in roles)
                {
                    var duties = definition.DutiesAttributes.Select(duty => new DutyViewModel(duty.Key, duty.Value, 0));
                    var role = new RoleAndDutyViewModel(definition.Role, position, duties);
                    var roleItem = new RoleAndDutyMenuItemViewModel(false) { Header = role.Name, Items = new List<MenuItemViewModel>() };
                    foreach (var duty in role.Duties)
                    {
                        roleItem.Items.Add(new MenuItemViewModel(true) { Header = duty.Name, Command = changeRoleCommand, CommandParameter = (role, duty) });
                    }

                    positionItem.Items.Add(roleItem);
                }

                menu.Add(positionItem);
            }

            return menu;
        }
    }
}
