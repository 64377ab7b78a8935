/*
 * Holds a bindable title and loading flag, each set through RaiseAndSetIfChanged.
 */
namespace Norvatec.Mvvm.ViewModels
{
    internal class LoadingViewModel : ViewModel
    {
        private string title;
        private bool isLoading;

        public string Title { get => title; set => RaiseAndSetIfChanged(ref title, value); }
        public bool IsLoading { get => isLoading; set => RaiseAndSetIfChanged(ref isLoading, value); }
    }
}
