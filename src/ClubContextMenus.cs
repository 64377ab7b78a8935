/*
 * Builds the right-click menu for clubs, with entries to add to favourites, copy the name and copy
 * the ID, plus a Presets submenu. That submenu lists every active preset with at least one
 * club-targeting action, grouped by category. Each command receives a ContextMenuCommandParameter
 * whose Items list holds the selection. The favourite and copy handlers act only on its first
 * entry through FindClub, while the preset handler passes the whole list to PresetManager.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Managers;
using Norvatec.Framework.Presets;
using Norvatec.Framework.Presets.Actions;
using Norvatec.Mvvm.ViewModels.Menus;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

internal static class ClubContextMenus
{
	/// <summary>
	/// Builds new view models on each call, so menus never share item instances.
	/// </summary>
	public static IEnumerable<MenuItemViewModel> CreateClubMenuItems()
	{
		List<MenuItemViewModel> menu = new List<MenuItemViewModel>();
		menu.Add(new MenuItemViewModel
		{
			Header = "Add to favourites",
			Command = new RelayCommand(a => ClubContextMenus.AddToFavourites(a as ContextMenuCommandParameter), true)
		});
		menu.Add(new SeparatorMenuItemViewModel());
		menu.Add(new MenuItemViewModel
		{
			Header = LanguageText.GetText("/MainWindow/Menus/CopyToClipBoard/@Name"),
			Command = new RelayCommand(delegate(object item)
			{
				ClubContextMenus.CopyClubNameToClipboard(item as ContextMenuCommandParameter);
			}, true)
		});
		menu.Add(new SeparatorMenuItemViewModel());
		menu.Add(new MenuItemViewModel
		{
			Header = LanguageText.GetText("/MainWindow/Menus/CopyIDToClipBoard/@Name"),
			Command = new RelayCommand(delegate(object item)
			{
				ClubContextMenus.CopyIDToClipboard(item as ContextMenuCommandParameter);
			}, true)
		});
		menu.Add(new SeparatorMenuItemViewModel());
		// The query is deferred, so ActivePresets is read once by Any and again by the grouping;
		// one club-targeting action is enough to qualify a preset.
		IEnumerable<Preset> presets = from a in PresetManager.GetInstance().ActivePresets
		where a.Actions.Any((IPresetAction b) => b.TargetType == PresetActionTargetType.Club)
		select a;
		// With no qualifying preset, no Presets submenu is added.
		if (presets.Any<Preset>())
		{
			MenuItemViewModel presetsItem = new MenuItemViewModel
			{
				Header = LanguageText.GetText("/MainWindow/PresetManager/ContextMenu/Presets/@Name")
			};
			string applyPrefix = LanguageText.GetText("/MainWindow/PresetManager/ContextMenu/Apply/@Name");
			// GroupBy keeps categories in first-seen order, e.g. presets A (X), B (Y), C (X) give
			// submenu X with "Apply A" and "Apply C", then Y with "Apply B".
			foreach (IGrouping<string, Preset> category in from a in presets
			group a by a.Category)
			{
				MenuItemViewModel categoryItem = new MenuItemViewModel
				{
					Header = category.Key
				};
				using (IEnumerator<Preset> enumerator2 = category.GetEnumerator())
				{
					while (enumerator2.MoveNext())
					{
						Preset preset = enumerator2.Current;
						string categoryHeader = applyPrefix + " " + preset.Name;
						categoryItem.Items.Add(new MenuItemViewModel
						{
							Header = categoryHeader,
							CommandParameter = preset.Name,
							Command = new RelayCommand(delegate(object item)
							{
								ClubContextMenus.ApplyPresetToClub(item as ContextMenuCommandParameter);
							}, true)
						});
					}
				}
				presetsItem.Items.Add(categoryItem);
			}
			menu.Add(presetsItem);
		}
		return menu;
	}
	private static void ApplyPresetToClub(ContextMenuCommandParameter menuParams)
	{
		// Only a string parameter counts as a preset name; any other value makes the command do
		// nothing.
		string presetName = menuParams.CommandParameter as string;
		if (presetName != null)
		{
			// Every selected item gets the preset, not just the first; Cast throws
			// InvalidCastException during enumeration if an item is not a Club.
			PresetManager.GetInstance().ApplyPreset(presetName, from a in menuParams.Items.Cast<Club>()
			select a, PresetActionTargetType.Club);
		}
	}
	private static void CopyIDToClipboard(ContextMenuCommandParameter menuParams)
	{
		Club club = ClubContextMenus.FindClub(menuParams.Items);
		if (club != null)
		{
			// The numeric ID is passed as its ToString text.
			SessionHolder.Session.SetText(club.ID.ToString());
		}
	}
	private static void CopyClubNameToClipboard(ContextMenuCommandParameter menuParams)
	{
		Club club = ClubContextMenus.FindClub(menuParams.Items);
		if (club != null)
		{
			SessionHolder.Session.SetText(club.Name);
		}
	}
	private static void AddToFavourites(ContextMenuCommandParameter menuParams)
	{
		Club club = ClubContextMenus.FindClub(menuParams.Items);
		if (club != null)
		{
			// The "club" tag sets club entries apart from the "nation" entries added by the nation
			// menu.
			FavoritesManager.getInstance().AddItem(club.ID, "club", club.Name);
		}
	}
	/// <summary>
	/// Yields null for a null or empty list, or when the first item is not a Club, and callers then
	/// skip their action; later items are ignored.
	/// </summary>
	private static Club FindClub(IList menuParams)
	{
		if (menuParams != null && menuParams.Count > 0)
		{
			return menuParams[0] as Club;
		}
		return null;
	}
}
