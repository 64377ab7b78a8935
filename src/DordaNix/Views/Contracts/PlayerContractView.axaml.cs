/*
 * Code-behind for a user control that loads its layout from XAML, keeps three static item
 * templates and exposes its DataContextChanged event through IDataContextHost.
 */
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Markup.Xaml;
using System;

namespace DordaNix.Views.Contracts
{
    public class PlayerContractView : UserControl, IDataContextHost
    {
        /// <summary>
        /// Each of these templates ignores the item and scope it is given and returns a new view
        /// instance, so every item gets its own control.
        /// </summary>
        private static readonly FuncDataTemplate<object> ContractBonusTemplate =
            new FuncDataTemplate<object>((item, scope) => new ContractBonusView());

        private static readonly FuncDataTemplate<object> ContractClausuleTemplate =
            new FuncDataTemplate<object>((item, scope) => new ContractClausuleView());

        private static readonly FuncDataTemplate<object> UnhappinessItemTemplate =
            new FuncDataTemplate<object>((item, scope) => new UnhappinessItemView());

        public PlayerContractView()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }

        /// <summary>
        /// Handlers added or removed through the interface go straight onto the control's own
        /// DataContextChanged event.
        /// </summary>
        event EventHandler IDataContextHost.DataContextChanged
        {
            add { DataContextChanged += value; }
            remove { DataContextChanged -= value; }
        }
    }
}
