/*
 * A view model holding one integer Age, set through RaiseAndSetIfChanged.
 */
using Norvatec.Mvvm.ViewModels;

namespace DordaNix.SamplesPages.ViewModels
{
    internal class AnotherSampleViewModel : ViewModel
    {
        public int Age
        {
            get => age;
            set => RaiseAndSetIfChanged(ref age, value);
        }

        private int age;
    }
}
