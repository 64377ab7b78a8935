/*
 * Builds the player context menu as a tree of menu view models and supplies the handlers its
 * commands run. BuildMenuItems adds fixed entries, each followed by a separator, then the
 * shortlist submenu from GetShortlistMenuItem. A presets submenu is added only when an active
 * preset targets players. Every command lambda casts its argument to ContextMenuCommandParameter
 * and passes it to a private handler, which reads the selected Items and sometimes
 * CommandParameter. Favourites and the two copy actions use only the first selected item via
 * GetSelectedPlayer, while history points, shortlists and presets act on every item.
 */
using Norvatec.Mvvm.ViewModels.Menus;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Managers;
using Norvatec.Framework.Presets;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

internal static partial class ContextMenuFactory
{
    public static IEnumerable<MenuItemViewModel> BuildMenuItems()
    {
        var items = new List<MenuItemViewModel>();
        // Only this header is a literal; the other headers are looked up through LanguageText.
        items.Add(new MenuItemViewModel()
        {
            Header = "Add to favourites", Command = new RelayCommand(item => AddToFavorites(item as ContextMenuCommandParameter), true)
        });
        items.Add(new SeparatorMenuItemViewModel());
        items.Add(new MenuItemViewModel()
        {
            Header = LanguageText.GetText("/MainWindow/Menus/CopyToClipBoard/@Name"), 
            Command = new RelayCommand(item => CopyNameToClipBoard(item as ContextMenuCommandParameter), true)
        });
        items.Add(new SeparatorMenuItemViewModel());
        items.Add(new MenuItemViewModel()
        {
            Header = LanguageText.GetText("/MainWindow/Menus/CopyIDToClipBoard/@Name"), 
            Command = new RelayCommand(item => CopyIDToClipBoard(item as ContextMenuCommandParameter), true)
        });
        items.Add(new SeparatorMenuItemViewModel());
        items.Add(new MenuItemViewModel()
        {
            Header = LanguageText.GetText("/MainWindow/HistoryPoints/NewHistoryPoint/@Name"), 
            Command = new RelayCommand(item => AddNewHistoryPoint(item as ContextMenuCommandParameter), true)
        });
        items.Add(new SeparatorMenuItemViewModel());

        items.Add(GetShortlistMenuItem());

        // A preset qualifies when at least one of its actions targets Player or TeamPlayers. The
        // query is deferred, so ActivePresets is read by Any and again by GroupBy.
        var presets = PresetManager.GetInstance().ActivePresets
            .Where(preset => preset.Actions.Any(action => action.TargetType == PresetActionTargetType.Player || action.TargetType == PresetActionTargetType.TeamPlayers));
        if (presets.Any())
        {
            var item = new MenuItemViewModel()
            {
                Header = LanguageText.GetText("/MainWindow/PresetManager/ContextMenu/Presets/@Name")
            };
            string applyText = LanguageText.GetText("/MainWindow/PresetManager/ContextMenu/Apply/@Name");
            // Example: presets A and B in category X and C in category Y give submenu X with
            // "Apply A" and "Apply B", and submenu Y with "Apply C". Groups appear in the order
            // their first preset appears.
            foreach (var group in presets.GroupBy(x => x.Category))
            {
                var groupItem = new MenuItemViewModel()
                {
                    Header = group.Key
                };
                foreach (var p in group)
                {
                    // CommandParameter holds the preset name, because ApplyPreset looks presets up
                    // by name string.
                    groupItem.Items.Add(new MenuItemViewModel()
                    {
                        Header = applyText + " " + p.Name,
                        CommandParameter = p.Name,
                        Command = new RelayCommand(parameter => ApplyPreset(parameter as ContextMenuCommandParameter), true)
                    });
                }
                item.Items.Add(groupItem);
            }
            items.Add(item);
        }

        return items;
    }

    private static MenuItemViewModel GetShortlistMenuItem()
    {
        var item = new MenuItemViewModel()
        {
            Header = LanguageText.GetText("/MainWindow/Shortlists/@Name")
        };
        // The shortlist list is read while the menu is built, so a shortlist created later appears
        // only when the menu is built again.
        var shortlistManager = ShortlistManager.GetInstance(GameSession.GetGame(false));
        item.Items.Add(new MenuItemViewModel()
        {
            Header = LanguageText.GetText("/MainWindow/Shortlists/AddToNew/@Name"),
            Command = new RelayCommand(parameter => AddToNewShortlist(parameter as ContextMenuCommandParameter), true)
        });
        item.Items.Add(new MenuItemViewModel()
        {
            Header = LanguageText.GetText("/MainWindow/Shortlists/AddToExisting/@Name"),
            Command = new RelayCommand(parameter => AddToExistingShortlist(parameter as ContextMenuCommandParameter), true)
        });
        List<PlayerGroup> shortlists = shortlistManager.GetShortlists();
        // The "add to" submenu exists only when at least one shortlist exists. Each child carries
        // its PlayerGroup as CommandParameter for AddToShortlist.
        if (shortlists.Any())
        {
            var shortlistItems = shortlists.Select(shortlist => new MenuItemViewModel()
            {
                Header = shortlist.Label,
                Command = new RelayCommand(parameter => AddToShortlist(parameter as ContextMenuCommandParameter), true),
                CommandParameter = shortlist
            }).ToList();
            item.Items.Add(new MenuItemViewModel()
            {
                Header = LanguageText.GetText("/MainWindow/Shortlists/AddTo/@Name"),
                Items = shortlistItems
            });
        }

        return item;
    }

    /// <summary>
    /// Returns null when the list is null or empty, or when its first element is not a Player. Any
    /// later elements are ignored.
    /// </summary>
    private static Player GetSelectedPlayer(IList Items)
    {
        if (Items == null || Items.Count == 0)
        {
            return null;
        }

        return Items[0] as Player;
    }

    private static void ApplyPreset(ContextMenuCommandParameter ContextMenuCommandParameter)
    {
        // The pattern skips a null or non-string parameter. Cast<Player> is lazy, so a non-Player
        // item throws only when the preset manager enumerates it.
        if ((ContextMenuCommandParameter.CommandParameter as string) is {} commandParameter)
        {
            PresetManager.GetInstance().ApplyPresetOnPlayersOrStaff(commandParameter, ContextMenuCommandParameter.Items.Cast<Player>(),
                PresetActionTargetType.Player);
        }
    }

    private static void AddToShortlist(ContextMenuCommandParameter ContextMenuCommandParameter)
    {
        if ((ContextMenuCommandParameter.CommandParameter as PlayerGroup) is {} commandParameter)
        {
            var shortlistManager = ShortlistManager.GetInstance(GameSession.GetGame(true));

            // ToList enumerates at once, so a non-Player item throws InvalidCastException here,
            // before the shortlist is touched.
            var entries = ContextMenuCommandParameter.Items.Cast<Player>().ToList();

            shortlistManager.AddPlayersToEntry(commandParameter, entries);
        }
    }

    private static void AddNewHistoryPoint(ContextMenuCommandParameter ContextMenuCommandParameter)
    {
        // A null Items list is skipped. The foreach with an explicit Player type casts each
        // element, so a non-Player element throws partway through, after earlier players got their
        // history points.
        if (ContextMenuCommandParameter.Items is {} tempObject)
        {
            foreach (Player item in tempObject)
            {
                ProgressStorage.AddHistoryPoint(item);
            }
        }
    }

    private static void CopyIDToClipBoard(ContextMenuCommandParameter ContextMenuCommandParameter)
    {
        var player = GetSelectedPlayer(ContextMenuCommandParameter.Items);
        if (player != null)
        {
            // The ID goes to the session clipboard as its default string form.
            SessionHolder.Session.SetText(player.ID.ToString());
        }
    }

    private static void CopyNameToClipBoard(ContextMenuCommandParameter ContextMenuCommandParameter)
    {
        var player = GetSelectedPlayer(ContextMenuCommandParameter.Items);
        if (player != null)
        {
            SessionHolder.Session.SetText(player.DisplayedName);
        }
    }

    private static void AddToFavorites(ContextMenuCommandParameter ContextMenuCommandParameter)
    {
        var player = GetSelectedPlayer(ContextMenuCommandParameter.Items);
        if (player != null)
        {
            // The entry is stored under the player's ID with the kind "player" and the displayed
            // name as its label.
            FavoritesManager.getInstance().AddItem(player.ID, "player", player.DisplayedName);
        }
    }
}
