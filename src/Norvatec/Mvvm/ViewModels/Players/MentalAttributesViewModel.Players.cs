namespace Norvatec.Mvvm.ViewModels.Players
{
    internal partial class MentalAttributesViewModel
    {
        /// <summary>
        /// With incrementValue, newValue is a step added to each current value and kept within 1
        /// and the top of the shown range (20, or 100 when the attributes are shown as 1-100);
        /// otherwise every value becomes newValue.
        /// </summary>
        private void SetValues(sbyte newValue, bool incrementValue = false)
        {
            var maxValue = 100 / AppPaths.Current.AttributesMultiplier;
            ValueStepper.MoveTowards(ref aggression, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref anticipation, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref bravery, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref composure, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref concentration, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref vision, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref decisions, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref determination, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref flair, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref leadership, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref offTheBall, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref positioning, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref teamwork, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref workrate, newValue, incrementValue, maxValue);
            // The fields are written directly, so one notification with no name refreshes them all.
            RaisePropertyChanged(null);
        }
    }
}
