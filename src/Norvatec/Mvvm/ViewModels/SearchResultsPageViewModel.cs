/*
 * Supplies the search results page with one tab per result type, each tab paired with a data grid.
 * Static helpers map a game object type to its tab icon, a columns key string, a grid context menu
 * and a localized tab header, so per-type presentation is chosen in one place. Double-clicks on a
 * result grid are forwarded through ClickEventHub together with the clicked items.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Avalonia.Controls;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Events;
using DordaNix.Controls;
using DordaNix.Implementations;
using ReactiveUI;

namespace Norvatec.Mvvm.ViewModels
{
    internal partial class SearchResultsPageViewModel : ViewModel
    {
        /// <summary>
        /// Keyed by result type, so each type has at most one stored tab item and data grid pair.
        /// </summary>
        private Dictionary<Type, (ITabItem TabItem, FmrteDataGrid DataGrid)> storedTabItemsAndDataGrids;
        private readonly ITabItemFactory tabItemFactory;

        public ObservableCollection<ITabItem> SearchTabs
        {
            get { return searchTabs; }
            set { this.RaiseAndSetIfChanged(ref searchTabs, value); }
        }

        /// <summary>
        /// Re-raises the clicked items through ClickEventHub with this view model as the sender, so
        /// listeners see the page rather than the grid. A sender that is not an FmrteDataGrid
        /// raises nothing.
        /// </summary>
        private void DataGrid_MouseDoubleClick(object sender, ItemsClickedEventArgs e)
        {
            if (sender is FmrteDataGrid dataGrid)
            {
                ClickEventHub.Raise(this, new ItemsClickedEventArgs(e.Items));
            }
        }

        /// <summary>
        /// A type that is missing from TabIconsPerType yields default(SlotIndex), because
        /// TryGetValue sets the out value to its default when the key is not found.
        /// </summary>
        private static SlotIndex GetTabIconFromType(Type type)
        {
            TabIconsPerType.TryGetValue(type, out var tabIcon);
            return tabIcon;
        }

        /// <summary>
        /// Several person types share an icon: Player and PlayerStaff both use PlayerStaff, while
        /// Staff, Gamer, Agent and Official all use Staff. League uses the Competition icon.
        /// </summary>
        private static Dictionary<Type, SlotIndex> TabIconsPerType = new Dictionary<Type, SlotIndex>()
        {
            { typeof(Club), SlotIndex.Club },
            { typeof(Player), SlotIndex.PlayerStaff },
            { typeof(PlayerStaff), SlotIndex.PlayerStaff },
            { typeof(Staff), SlotIndex.Staff },
            { typeof(Gamer), SlotIndex.Staff },
            { typeof(Agent), SlotIndex.Staff },
            { typeof(Official), SlotIndex.Staff },
            { typeof(Nation), SlotIndex.Nation },
            { typeof(City), SlotIndex.City },
            { typeof(Stadium), SlotIndex.Stadium },
            { typeof(League), SlotIndex.Competition },
            { typeof(Injury), SlotIndex.Injury },
            { typeof(Weather), SlotIndex.Weather },
            { typeof(Award), SlotIndex.Award },
            { typeof(MediaSource), SlotIndex.MediaSource },
        };

        /// <summary>
        /// Types are compared exactly, so a subclass of a listed type does not match. Seven types
        /// have explicit keys. Any other type falls back to "Search" followed by its type name, so
        /// City gives "SearchCity".
        /// </summary>
        private static string GetColumnsKeyForType(Type type)
        {
            if (type == typeof(Club))
            {
                return "SearchClubsColumns";
            }
            else if (type == typeof(Player))
            {
                return "SearchPlayersColumns";
            }
            else if (type == typeof(Staff))
            {
                return "SearchStaffColumns";
            }
            else if (type == typeof(Nation))
            {
                return "SearchNationsColumns";
            }
            else if (type == typeof(League))
            {
                return "SearchCompetition";
            }
            else if (type == typeof(Agent))
            {
                return "SearchAgent";
            }
            else if (type == typeof(Stadium))
            {
                return "SearchStadiumsKey";
            }

            return "Search" + type.Name;
        }

        /// <summary>
        /// Only Club, Player and Nation have a context menu. Every other type returns null, so its
        /// grid gets no menu.
        /// </summary>
        private static ContextMenu GetGridContextMenuFromType(Type type)
        {
            if (type == typeof(Club))
            {
                return AvaloniaContextMenu.GetClubContextMenu();
            }
            else if (type == typeof(Player))
            {
                return AvaloniaContextMenu.GetPlayerContextMenu();
            }
            else if (type == typeof(Nation))
            {
                return AvaloniaContextMenu.GetNationContextMenu();
            }

            return null;
        }

        /// <summary>
        /// Each listed type maps to its localized "found" header, again by exact type comparison.
        /// </summary>
        private static string GetTabHeaderFromType(Type type)
        {
            if (type == typeof(Club))
            {
                return LanguageText.GetText("/MainWindow/SearchScreen/Results/@TeamsFound");
            }
            else if (type == typeof(Player))
            {
                return LanguageText.GetText("/MainWindow/SearchScreen/Results/@PlayersFound");
            }
            else if (type == typeof(Staff))
            {
                return LanguageText.GetText("/MainWindow/SearchScreen/Results/@StaffFound");
            }
            else if (type == typeof(City))
            {
                return LanguageText.GetText("/MainWindow/SearchScreen/Results/@CitiesFound");
            }
            else if (type == typeof(Nation))
            {
                return LanguageText.GetText("/MainWindow/SearchScreen/Results/@NationsFound");
            }
            else if (type == typeof(League))
            {
                return LanguageText.GetText("/MainWindow/SearchScreen/Results/@CompetitionsFound");
            }
            else if (type == typeof(Injury))
            {
                return LanguageText.GetText("/MainWindow/SearchScreen/Results/@InjuriesFound");
            }
            else if (type == typeof(Weather))
            {
                return LanguageText.GetText("/MainWindow/SearchScreen/Results/@WeatherFound");
            }
            else if (type == typeof(Official))
            {
                return LanguageText.GetText("/MainWindow/SearchScreen/Results/@OfficialFound");
            }
            else if (type == typeof(Stadium))
            {
                return LanguageText.GetText("/MainWindow/SearchScreen/Results/@StadiumsFound");
            }
            else if (type == typeof(Agent))
            {
                return LanguageText.GetText("/MainWindow/SearchScreen/Results/@AgentsFound");
            }
            else if (type == typeof(Award))
            {
                return LanguageText.GetText("/MainWindow/SearchScreen/Results/@AwardsFound");
            }
            else if (type == typeof(MediaSource))
            {
                return LanguageText.GetText("/MainWindow/SearchScreen/Results/@MediaSourceFound");
            }

            // Types not listed above, including PlayerStaff and Gamer, which do have icons, get
            // this untranslated literal as their header.
            return "Unknown";
        }
    }
}
