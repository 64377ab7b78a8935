using System.Text.RegularExpressions;
using Norvatec.Mvvm.Localization;

namespace Norvatec.Mvvm.ViewModels.Presets
{
    public abstract partial class PresetActionViewModel
    {
        /// <summary>
        /// A word of an action's description ("Set", "To"), in the interface's language; in
        /// capitals, as the other actions write theirs, when the language has none.
        /// </summary>
        protected string TranslateDescriptionPart(string part)
        {
            return LanguageText.GetTextOrFallback($"/MainWindow/Presets/Description/{part}/@Name", part.ToUpperInvariant());
        }

        /// <summary>
        /// The action's type in the interface's language; its words ("Training Happiness") when the
        /// language has none.
        /// </summary>
        protected string GetTranslatedActionType()
        {
            var name = Type.ToString();
            return LanguageText.GetTextOrFallback($"/MainWindow/Presets/ActionTypes/{name}/@Name", Regex.Replace(name, "(?<=[a-z])(?=[A-Z])", " "));
        }
    }
}
