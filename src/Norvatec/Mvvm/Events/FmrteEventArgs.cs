/*
 * Base event args carrying an optional, settable reference to the object that raised the event.
 */
using System;

namespace Norvatec.Mvvm.Events {
    public class FmrteEventArgs : EventArgs {
        private object source;

        public object Source {
            get { return source; }
            set { source = value; }
        }
    }
}
