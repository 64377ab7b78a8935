/*
 * Wraps a formation number for display, taking its name from LanguageText by the key "Formation"
 * plus the number (e.g. "Formation3"), with that same key as the fallback.
 */
using System;
using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Clubs
{
    class FormationViewModel : ViewModel
    {
        public FormationViewModel(int index)
        {
            Index = index;
            Name = LanguageText.GetNameOrDefault($"Formation{index}", $"Formation{index}");
        }

        public string Name { get; private set; }
        public int Index { get; private set; }
    }
}
