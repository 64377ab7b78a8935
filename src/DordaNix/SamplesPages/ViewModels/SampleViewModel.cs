/*
 * A view model holding one Name string, set through RaiseAndSetIfChanged.
 */
using Norvatec.Mvvm.ViewModels;

namespace DordaNix.SamplesPages.ViewModels
{
    internal class SampleViewModel : ViewModel
    {
        public string Name
        {
            get => name;
            set => RaiseAndSetIfChanged(ref name, value);
        }

        private string name;
    }
}
