/*
 * Drives the about page. It holds a flag that decides whether the third-party section is shown and
 * a command that opens a path or URL through BrowserLauncher.OpenPath.
 */
using Norvatec.Mvvm.ViewModels;

using Serilog;

namespace Norvatec.Mvvm.ViewModels.Editor
{
    using System.Windows.Input;

    internal class AboutFmrtePageViewModel : ViewModel
    {
        private bool showThirdParties;

        public AboutFmrtePageViewModel(bool showThirdParties)
        {
            // The command parameter is cast with as, so a parameter that is not a string reaches
            // OpenPath as null.
            OpenUrlCommand = new RelayCommand(x => { BrowserLauncher.OpenPath(x as string); }, true);
            ShowThirdParties = showThirdParties;
        }

        public ICommand OpenUrlCommand { get; private set; }

        public bool ShowThirdParties { get => showThirdParties; set => RaiseAndSetIfChanged(ref showThirdParties, value); }
    }
}
