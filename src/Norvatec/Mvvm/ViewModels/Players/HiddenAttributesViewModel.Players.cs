namespace Norvatec.Mvvm.ViewModels.Players
{
    internal partial class HiddenAttributesViewModel
    {
        /// <summary>
        /// With incrementValue, newValue is a step added to each current value and kept within 1
        /// and the top of the shown range (20, or 100 when the attributes are shown as 1-100);
        /// otherwise every value becomes newValue.
        /// </summary>
        private void SetValues(sbyte newValue, bool incrementValue = false)
        {
            var maxValue = 100 / AppPaths.Current.AttributesMultiplier;
            ValueStepper.MoveTowards(ref consistency, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref dirtiness, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref importantMatches, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref injuryProness, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref versatility, newValue, incrementValue, maxValue);
            // The fields are written directly, so one notification with no name refreshes them all.
            RaisePropertyChanged(null);
        }
    }
}
