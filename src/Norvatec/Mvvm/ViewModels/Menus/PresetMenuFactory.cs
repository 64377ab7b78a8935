using System;
using System.Collections.Generic;
using System.Linq;
using Norvatec.Framework.Presets;

namespace Norvatec.Mvvm.ViewModels.Menus
{
    /// <summary>
    /// Menus of the active presets: one item a category, holding one item a preset whose command
    /// runs with the preset's name.
    /// </summary>
    internal static class PresetMenuFactory
    {
        public static IEnumerable<MenuItemViewModel> CreateMenus(Action<object> execute, PresetActionTargetType targetType, Func<Preset, bool> filter, Func<Preset, string> header)
        {
            var command = new RelayCommand(execute, true);
            var menus = new List<MenuItemViewModel>();
            foreach (var group in PresetManager.GetInstance().GetActivePresetsApplicableTo(targetType, filter).GroupBy(x => x.Category))
            {
                var menu = new MenuItemViewModel { Header = group.Key };
                foreach (var preset in group)
                {
                    menu.Items.Add(new MenuItemViewModel { Header = header != null ? header(preset) : preset.Name, CommandParameter = preset.Name, Command = command });
                }

                menus.Add(menu);
            }

            return menus;
        }
    }
}
