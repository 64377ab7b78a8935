/*
 * Models one bindable menu entry: header text, a command with its parameter, and child entries,
 * with each setter going through RaiseAndSetIfChanged. Visibility is not stored but worked out
 * from these values on every read, so callers must ask for a refresh after changing them.
 */
using System.Collections.Generic;
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.Menus
{
    public partial class MenuItemViewModel : ViewModel
    {
        private string header;
        private object commandParameter;
        private ICollection<MenuItemViewModel> items;
        private readonly bool mustBeVisible;

        /// <summary>
        /// Leaves Items null, so unless it is set later the entry shows only when forced visible or
        /// given a command.
        /// </summary>
        public MenuItemViewModel(bool mustBeVisible) => this.mustBeVisible = mustBeVisible;
        /// <summary>
        /// Chains with mustBeVisible false, then starts with an empty child list, which keeps the
        /// entry hidden until a child or command is added.
        /// </summary>
        public MenuItemViewModel() : this(false) => Items = new List<MenuItemViewModel>();

        // Properties
        public string Header
        {
            get => header;
            set => RaiseAndSetIfChanged(ref header, value);
        }

        public ICommand Command
        {
            get => command;
            set => RaiseAndSetIfChanged(ref command, value);
        }

        public object CommandParameter
        {
            get => commandParameter;
            set => RaiseAndSetIfChanged(ref commandParameter, value);
        }

        public ICollection<MenuItemViewModel> Items
        {
            get => items;
            set => RaiseAndSetIfChanged(ref items, value);
        }

        /// <summary>
        /// Checked in order: forced visibility, then a command, then children. A non-null but empty
        /// Items hides the entry, as does a null Items.
        /// </summary>
        public virtual bool IsVisible
        {
            get
            {
                if (mustBeVisible) return true;
                if (Command != null) return true;
                if (Items != null) return Items.Count > 0;
                return false;
            }
        }

        // Methods
        public void RefreshVisibility() => RaisePropertyChanged(nameof(IsVisible));
    }
}
