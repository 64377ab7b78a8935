namespace Norvatec.Mvvm.ViewModels.Players
{
    partial class PersonalityAttributesViewModel
    {
        /// <summary>
        /// With incrementValue, newValue is a step added to each current value and kept within 1
        /// and the top of the shown range (20, or 100 when the attributes are shown as 1-100);
        /// otherwise every value becomes newValue.
        /// </summary>
        private void SetValues(sbyte newValue, bool incrementValue = false)
        {
            var maxValue = 100 / AppPaths.Current.AttributesMultiplier;
            ValueStepper.MoveTowards(ref adaptability, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref ambition, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref loyalty, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref pressure, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref professional, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref sportsmanship, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref temperament, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref controversy, newValue, incrementValue, maxValue);
            // The fields are written directly, so one notification with no name refreshes them all.
            RaisePropertyChanged(null);
        }
    }

    partial class PhysicalAttributesViewModel
    {
        /// <summary>
        /// With incrementValue, newValue is a step added to each current value and kept within 1
        /// and the top of the shown range (20, or 100 when the attributes are shown as 1-100);
        /// otherwise every value becomes newValue.
        /// </summary>
        private void SetValues(sbyte newValue, bool incrementValue = false)
        {
            var maxValue = 100 / AppPaths.Current.AttributesMultiplier;
            ValueStepper.MoveTowards(ref acceleration, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref agility, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref balance, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref jumping, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref leftFoot, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref naturalFitness, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref pace, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref rightFoot, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref stamina, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref strength, newValue, incrementValue, maxValue);
            // The fields are written directly, so one notification with no name refreshes them all.
            RaisePropertyChanged(null);
        }
    }

    partial class TechnicalAttributesViewModel
    {
        /// <summary>
        /// With incrementValue, newValue is a step added to each current value and kept within 1
        /// and the top of the shown range (20, or 100 when the attributes are shown as 1-100);
        /// otherwise every value becomes newValue.
        /// </summary>
        private void SetValues(sbyte newValue, bool incrementValue = false)
        {
            var maxValue = 100 / AppPaths.Current.AttributesMultiplier;
            ValueStepper.MoveTowards(ref corners, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref crossing, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref dribbling, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref finishing, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref firstTouch, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref freekicks, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref heading, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref longShots, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref longthrows, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref marking, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref passing, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref penaltyTaking, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref tackling, newValue, incrementValue, maxValue);
            ValueStepper.MoveTowards(ref technique, newValue, incrementValue, maxValue);
            // The fields are written directly, so one notification with no name refreshes them all.
            RaisePropertyChanged(null);
        }
    }
}
