/*
 * Builds Avalonia context menus for nations, clubs and players from trees of menu view models.
 * Each view model is mapped recursively: separator view models become Separator controls, and the
 * rest become MenuItems with their header, a click handler when a command exists, and mapped
 * children. On click, the command gets a ContextMenuCommandParameter carrying the view model's
 * CommandParameter and, when the clicked item's DataContext is an FmrteDataGrid, that grid's
 * selected items.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Interactivity;
using Norvatec.Mvvm.ViewModels.Menus;
using DordaNix.Controls;

namespace DordaNix.Implementations
{
    internal static partial class AvaloniaContextMenu
    {
        internal static ContextMenu GetNationContextMenu()
        {
            return CreateContextMenuFromViewModel(NationContextMenus.CreateNationMenuItems());
        }

        internal static ContextMenu GetClubContextMenu()
        {
            return CreateContextMenuFromViewModel(ClubContextMenus.CreateClubMenuItems());
        }

        internal static ContextMenu GetPlayerContextMenu()
        {
            return CreateContextMenuFromViewModel(ContextMenuFactory.BuildMenuItems());
        }

        private static ContextMenu CreateContextMenuFromViewModel(IEnumerable<MenuItemViewModel> items)
        {
            var result = new ContextMenu();
            // ToList maps the whole tree once, when the menu is created, rather than each time
            // ItemsSource is enumerated.
            result.ItemsSource = MapViewModel(items);
            return result;
        }

        private static List<TemplatedControl> MapViewModel(
            IEnumerable<MenuItemViewModel> items) =>
            items.Select(viewModel => MapViewModel(viewModel)).ToList();

        private static TemplatedControl MapViewModel(MenuItemViewModel viewModel)
        {
            // Separators are checked first, so a separator view model never gets a header, handler
            // or children, whatever it holds.
            if (viewModel is SeparatorMenuItemViewModel)
            {
                return new Separator();
            }

            var menuItem = new MenuItem
            {
                Header = viewModel.Header
            };

            if (viewModel.Command != null)
            {
                // The handler listens on Direct and Bubble routes, so a click raised on a nested
                // child item that bubbles up can also reach it. Exceptions from building the
                // parameter or from the command are logged and kept out of the UI event.
                menuItem.AddHandler(MenuItem.ClickEvent, (sender, eventArgs) =>
                    {
                        try
                        {
                            // Items is null when the sender is not a MenuItem or its DataContext
                            // is not an FmrteDataGrid, so the command has to handle a null list.
                            var contextMenuCommandParameter =
                                new ContextMenuCommandParameter
                                {
                                    Items = GetSelectedItems(sender),
                                    CommandParameter = viewModel.CommandParameter
                                };
                            viewModel.Command.Execute(contextMenuCommandParameter);
                        }
                        catch (Exception e)
                        {
                            FrameworkLog.GeneralLogger.Error(e);
                        }
                    },
                    RoutingStrategies.Direct | RoutingStrategies.Bubble);
            }

            // Children are mapped only when the list is non-null and non-empty, so a leaf item
            // keeps no ItemsSource.
            if (viewModel.Items != null && viewModel.Items.Count > 0)
            {
                menuItem.ItemsSource = MapViewModel(viewModel.Items);
            }

            return menuItem;
        }

        /// <summary>
        /// Both checks must pass to get a selection. Any other sender or DataContext yields null,
        /// not an empty list.
        /// </summary>
        private static IList GetSelectedItems(object sender)
        {
            // This originates from a menu item
            if (!(sender is MenuItem menuItem0))
            {
                return null;
            }

            // this menu is placed onto a datagrid
            if (!(menuItem0.DataContext is FmrteDataGrid fmrteDataGrid))
            {
                return null;
            }

            return fmrteDataGrid.SelectedItems;
        }

        /// <summary>
        /// Uses the same lookup as GetSelectedItems but returns the grid's single SelectedItem, or
        /// null when either check fails.
        /// </summary>
        private static object GetSelectedItem(object sender)
        {
            // This originates from a menu item
            if (!(sender is MenuItem menuItem0))
            {
                return null;
            }

            // this menu is placed onto a datagrid
            if (!(menuItem0.DataContext is FmrteDataGrid fmrteDataGrid))
            {
                return null;
            }

            return fmrteDataGrid.SelectedItem;
        }
    }
}
