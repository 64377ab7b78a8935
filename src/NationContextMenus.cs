/*
 * Builds the right-click menu for nations, mirroring the club menu but targeting nations. Its
 * fixed entries add the first selected nation to favourites or copy its name or ID. A Presets
 * submenu, grouped by category, appears only when some active preset has a nation-targeting
 * action. Handlers pick the first selected item through FindNation for single-item actions, and
 * hand the whole selection to PresetManager.ApplyPreset when applying a preset.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Managers;
using Norvatec.Framework.Presets;
using Norvatec.Framework.Presets.Actions;
using Norvatec.Mvvm.ViewModels.Menus;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

internal static class NationContextMenus
{

	/// <summary>
	/// Each call returns a new list of new view models.
	/// </summary>
	public static IEnumerable<MenuItemViewModel> CreateNationMenuItems()
	{
		List<MenuItemViewModel> menu = new List<MenuItemViewModel>();
		menu.Add(new MenuItemViewModel()
		{
			Header = "Add to favourites",
			Command = new RelayCommand(a => NationContextMenus.AddToFavourites(a as ContextMenuCommandParameter), true)
		});
		menu.Add(new SeparatorMenuItemViewModel());
		menu.Add(new MenuItemViewModel()
		{
			Header = LanguageText.GetText("/MainWindow/Menus/CopyToClipBoard/@Name"),
			Command = new RelayCommand(delegate(object item)
			{
				NationContextMenus.CopyNationNameToClipboard(item as ContextMenuCommandParameter);
			}, true)
		});
		menu.Add(new SeparatorMenuItemViewModel());
		menu.Add(new MenuItemViewModel()
		{
			Header = LanguageText.GetText("/MainWindow/Menus/CopyIDToClipBoard/@Name"),
			Command = new RelayCommand(delegate(object item)
			{
				NationContextMenus.CopyIDToClipboard(item as ContextMenuCommandParameter);
			}, true)
		});
		menu.Add(new SeparatorMenuItemViewModel());
		// A preset is listed if any of its actions targets nations, even when others target
		// different types; the deferred query is re-enumerated by Any and by the grouping.
		IEnumerable<Preset> presets = from a in PresetManager.GetInstance().ActivePresets
		where a.Actions.Any((IPresetAction b) => b.TargetType == PresetActionTargetType.Nation)
		select a;
		// Skipping this block leaves the menu with just the fixed entries and separators.
		if (presets.Any<Preset>())
		{
			MenuItemViewModel presetsItem = new MenuItemViewModel()
			{
				Header = LanguageText.GetText("/MainWindow/PresetManager/ContextMenu/Presets/@Name")
			};
			string applyPrefix = LanguageText.GetText("/MainWindow/PresetManager/ContextMenu/Apply/@Name");
			// Categories appear in the order their first preset occurs; e.g. presets P (Leagues),
			// Q (Misc), R (Leagues) yield Leagues holding P and R, then Misc holding Q.
			foreach (IGrouping<string, Preset> category in from a in presets
			group a by a.Category)
			{
				MenuItemViewModel categoryItem = new MenuItemViewModel()
				{
					Header = category.Key
				};
				using (IEnumerator<Preset> enumerator2 = category.GetEnumerator())
				{
					while (enumerator2.MoveNext())
					{
						Preset preset = enumerator2.Current;
						string categoryHeader = applyPrefix + " " + preset.Name;
						categoryItem.Items.Add(new MenuItemViewModel()
						{
							Header = categoryHeader,
							CommandParameter = preset.Name,
							Command = new RelayCommand(delegate(object item)
							{
								NationContextMenus.ApplyPresetToNation(item as ContextMenuCommandParameter);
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

	private static void ApplyPresetToNation(ContextMenuCommandParameter menuParams)
	{
		// A non-string or null parameter leaves nations untouched.
		string presetName = menuParams.CommandParameter as string;
		if (presetName != null)
		{
			// The preset is applied to all selected items; a non-Nation item makes Cast throw
			// InvalidCastException once ApplyPreset enumerates the sequence.
			PresetManager.GetInstance().ApplyPreset(presetName, from a in menuParams.Items.Cast<Nation>()
			select a, PresetActionTargetType.Nation);
		}
	}

	private static void CopyIDToClipboard(ContextMenuCommandParameter menuParams)
	{
		Nation nation = NationContextMenus.FindNation(menuParams.Items);
		if (nation != null)
		{
			// The ID is passed as its ToString text.
			SessionHolder.Session.SetText(nation.ID.ToString());
		}
	}

	private static void CopyNationNameToClipboard(ContextMenuCommandParameter menuParams)
	{
		Nation nation = NationContextMenus.FindNation(menuParams.Items);
		if (nation != null)
		{
			SessionHolder.Session.SetText(nation.Name);
		}
	}

	private static void AddToFavourites(ContextMenuCommandParameter menuParams)
	{
		Nation nation = NationContextMenus.FindNation(menuParams.Items);
		if (nation != null)
		{
			// "nation" marks the favourite's kind, alongside the "club" kind used by the club
			// menu.
			FavoritesManager.getInstance().AddItem(nation.ID, "nation", nation.Name);
		}
	}

	/// <summary>
	/// Returns null for a null list, an empty list, or a first item that is not a Nation; only
	/// index 0 is ever examined.
	/// </summary>
	private static Nation FindNation(IList menuParams)
	{
		if (menuParams != null && menuParams.Count > 0)
		{
			return menuParams[0] as Nation;
		}
		return null;
	}
}
