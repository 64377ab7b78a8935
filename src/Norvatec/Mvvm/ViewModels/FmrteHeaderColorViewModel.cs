/*
 * Holds three header colours as strings for binding. Each setter uses ReactiveUI's
 * RaiseAndSetIfChanged, so bindings are notified only when a value differs from the stored one.
 */
using ReactiveUI;

namespace Norvatec.Mvvm.ViewModels
{
    internal class FmrteHeaderColorViewModel : ViewModel
    {
        /// <summary>
        /// Colours are kept as plain strings, and nothing here parses or checks them.
        /// </summary>
        private string background;
        private string foreground;
        private string outline;

        public string Background
        {
            get { return background; }
            set { this.RaiseAndSetIfChanged(ref background, value); }
        }

        public string Foreground
        {
            get { return foreground; }
            set { this.RaiseAndSetIfChanged(ref foreground, value); }
        }

        public string Outline
        {
            get { return outline; }
            set { this.RaiseAndSetIfChanged(ref outline, value); }
        }
    }
}
