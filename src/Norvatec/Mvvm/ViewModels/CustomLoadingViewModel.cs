namespace Norvatec.Mvvm.ViewModels
{
    /// <summary>A loading state with a counted progress, for work that reports its steps.</summary>
    internal class CustomLoadingViewModel : LoadingViewModel
    {
        private int currentValue;
        private int total;

        public int CurrentValue { get => currentValue; set => RaiseAndSetIfChanged(ref currentValue, value); }
        public int Total { get => total; set => RaiseAndSetIfChanged(ref total, value); }

        public void IncrementValue() => CurrentValue++;
    }
}
