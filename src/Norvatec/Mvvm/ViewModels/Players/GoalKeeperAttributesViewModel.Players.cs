namespace Norvatec.Mvvm.ViewModels.Players
{
    internal partial class GoalKeeperAttributesViewModel
    {
        /// <summary>
        /// With incrementValue, newValue is a step added to each current value and kept within 1
        /// and the top of the shown range (20, or 100 when the attributes are shown as 1-100);
        /// otherwise every value becomes newValue.
        /// </summary>
        private void SetValues(sbyte newValue, bool incrementValue = false)
        {
            var maxValue = 100 / AppPaths.Current.AttributesMultiplier;
            ValueStepper.MoveTowards(ref aerialAbility, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref commandOfArea, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref communication, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref eccentricity, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref handling, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref kicking, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref oneOnOnes, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref reflexes, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref rushingOut, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref tendencyToPunch, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref throwing, newValue, incrementValue, maxValue);
            // The fields are written directly, so one notification with no name refreshes them all.
            RaisePropertyChanged(null);
        }
    }
}
