/*
 * Event args for a single clicked item; the item is fixed at construction and the inherited source
 * defaults to null.
 */
namespace Norvatec.Mvvm.Events {
    public class ItemClickedEventArgs : FmrteEventArgs {
        private object item;

        public object Item {
            get { return item; }
            private set { item = value; }
        }

        public ItemClickedEventArgs(object source, object item) {
            this.Source = source;
            this.Item = item;
        }

        public ItemClickedEventArgs(object item) : this(null, item) {

        }
    }
}
