/*
 * Holds a current and a potential rating as doubles, each raising a change notification through
 * the base view model when set; the constructor assigns both through those setters.
 */
namespace Norvatec.Mvvm.ViewModels.Players
{
    internal class RateViewModel : ViewModel
    {
        public RateViewModel(double current, double potential) : base(false)
        {
            Current = current;
            Potential = potential;
        }

        private double currentRate;
        private double potentialRate;

        public double Current
        {
            get => currentRate;
            set => this.RaiseAndSetIfChanged(ref currentRate, value);
        }
        public double Potential
        {
            get => potentialRate;
            set => this.RaiseAndSetIfChanged(ref potentialRate, value);
        }
    }
}
