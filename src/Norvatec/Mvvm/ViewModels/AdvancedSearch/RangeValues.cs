/*
 * A lower and a higher bound edited in the view, each raising a change notification when set to a
 * new value. The two-argument constructor writes the fields directly, so it raises none, and
 * nothing keeps Lower at or below Higher.
 */
namespace Norvatec.Mvvm.ViewModels.AdvancedSearch
{
    internal class RangeValues : ViewModel
    {
        private double lowerValue;
        private double higherValue;

        public RangeValues()
        {
        }

        public RangeValues(double lower, double higher)
        {
            lowerValue = lower;
            higherValue = higher;
        }

        public double Lower
        {
            get => lowerValue;
            set => this.RaiseAndSetIfChanged(ref lowerValue, value);
        }

        public double Higher
        {
            get => higherValue;
            set => this.RaiseAndSetIfChanged(ref higherValue, value);
        }
    }
}
