using System;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Norvatec.Framework.GameObjects;

namespace DordaNix.Implementations
{
    internal static partial class AvaloniaContextMenu
    {
        /// <summary>
        /// The player menu of a team's players list: the items of <see cref="GetPlayerContextMenu()"/>,
        /// acting on the grid's selection; after an item runs, <paramref name="reload"/> reloads the
        /// list so that it shows what the item changed. The player items need nothing of the team.
        /// </summary>
        internal static ContextMenu GetPlayerContextMenu(Func<Team> team, Action reload)
        {
            var menu = GetPlayerContextMenu();
            if (reload != null)
            {
                menu.AddHandler(MenuItem.ClickEvent, (sender, e) => reload(), RoutingStrategies.Bubble);
            }

            return menu;
        }
    }
}
