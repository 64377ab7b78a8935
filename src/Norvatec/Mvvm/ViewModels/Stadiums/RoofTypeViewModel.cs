/*
 * Pairs a roof type code with a display description looked up once in the constructor.
 */
using Norvatec.Mvvm.ViewModels;

namespace Norvatec.Mvvm.ViewModels.Stadiums {
    public class RoofTypeViewModel : ViewModel {
        public RoofTypeViewModel(byte type) {
            this.Type = type;
            this.Description = this.GetTranslation();
        }

        public string Description { get; }

        public byte Type { get; }

        private string GetTranslation() {
            // Type 0 means no roof; any other value, e.g. 3, looks up "RoofStyle3" and falls back
            // to "Roof Style - 3".
            if (this.Type == 0) {
                return LanguageText.GetNameOrDefault("NoRoof", "No Roof");
            }
            return LanguageText.GetNameOrDefault(string.Format("RoofStyle{0}", (object)this.Type), string.Format("Roof Style - {0}", (object)this.Type));
        }
    }
}
