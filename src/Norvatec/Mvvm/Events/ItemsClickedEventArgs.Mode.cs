using System.Collections;

namespace Norvatec.Mvvm.Events {
    public partial class ItemsClickedEventArgs {
        /// <summary>
        /// Items opened from a command rather than a click: where their pages open, and whether they
        /// open in the background.
        /// </summary>
        public ItemsClickedEventArgs(IList items, ItemClickedOpeningMode openingMode, bool inBackground) : this(null, items) {
            this.OpeningMode = openingMode;
            this.InBackground = inBackground;
        }

        public ItemClickedOpeningMode OpeningMode { get; }

        public bool InBackground { get; }
    }
}
