/*
 * Event args carrying the list of items clicked together, set once by a constructor; the
 * one-argument form leaves the inherited source null.
 */
using System.Collections;

namespace Norvatec.Mvvm.Events {
    public partial class ItemsClickedEventArgs : FmrteEventArgs {
        private IList items;

        public IList Items {
            get { return items; }
            private set { items = value; }
        }

        public ItemsClickedEventArgs(object source, IList items) {
            this.Source = source;
            // The list is held by reference, so later changes by the caller show through Items.
            this.Items = items;
        }

        public ItemsClickedEventArgs(IList items) : this(null, items) {

        }
    }
}
