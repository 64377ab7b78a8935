using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Players
{
    /// <summary>
    /// Bindable holder for fitness, status and rating values. Nothing here checks ranges, so any
    /// value the field type allows is accepted, and ratings are kept as doubles without rounding.
    /// </summary>
    class PlayerDetailsViewModel : ViewModel
    {
        #region Fields
        short condition;
        short jadedness;
        short matchSharpness;
        byte morale;
        bool hasInternationalRetirement;
        bool isDeclaredForNation;
        bool isInjured;
        bool isBanned;
        double actualRating;
        double potentialRating;
        #endregion

        #region Properties
        public short Condition { get => condition; set => RaiseAndSetIfChanged(ref condition, value); }

        public short Jadedness { get => jadedness; set => RaiseAndSetIfChanged(ref jadedness, value); }

        public short MatchSharpness { get => matchSharpness; set => RaiseAndSetIfChanged(ref matchSharpness, value); }

        /// <summary>
        /// A byte, so the type alone keeps morale within 0 to 255.
        /// </summary>
        public byte Morale { get => morale; set => RaiseAndSetIfChanged(ref morale, value); }

        public bool HasInternationalRetirement { get => hasInternationalRetirement; set => RaiseAndSetIfChanged(ref hasInternationalRetirement, value); }

        public bool IsDeclaredForNation { get => isDeclaredForNation; set => RaiseAndSetIfChanged(ref isDeclaredForNation, value); }

        public bool IsInjured { get => isInjured; set => RaiseAndSetIfChanged(ref isInjured, value); }

        public bool IsBanned { get => isBanned; set => RaiseAndSetIfChanged(ref isBanned, value); }

        public double ActualRating { get => actualRating; set => RaiseAndSetIfChanged(ref actualRating, value); }

        public double PotentialRating { get => potentialRating; set => RaiseAndSetIfChanged(ref potentialRating, value); }
        #endregion
    }
}
