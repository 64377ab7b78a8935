/*
 * Holds eleven goalkeeper attribute ratings as sbyte fields, each exposed through a property whose
 * setter passes a ref to its own backing field into RaiseAndSetIfChanged. All bulk changes go
 * through SetValues. The two commands built in the constructor call it with a step of 1 or -1 and
 * true. SetAllAttributesToValue passes the caller's value with false. Because the fields are
 * sbyte, any stored rating lies between -128 and 127.
 */
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.Players
{
    internal partial class GoalKeeperAttributesViewModel : ViewModel
    {
        private sbyte aerialAbility;
        private sbyte commandOfArea;
        private sbyte communication;
        private sbyte eccentricity;
        private sbyte handling;
        private sbyte kicking;
        private sbyte oneOnOnes;
        private sbyte reflexes;
        private sbyte rushingOut;
        private sbyte tendencyToPunch;
        private sbyte throwing;

        /// <summary>
        /// Both commands are created here and their setters are private, so a bound view sees the
        /// same two command instances for the life of the object.
        /// </summary>
        public GoalKeeperAttributesViewModel()
        {
            IncreaseAttributesCommand = new RelayCommand(IncreaseAttributes);
            DecreaseAttributesCommand = new RelayCommand(DecreaseAttributes);
        }

        public ICommand IncreaseAttributesCommand { get; private set; }
        public ICommand DecreaseAttributesCommand { get; private set; }

        public sbyte AerialAbility
        {
            get => aerialAbility;
            set => RaiseAndSetIfChanged(ref aerialAbility, value);
        }
        public sbyte CommandOfArea
        {
            get => commandOfArea;
            set => RaiseAndSetIfChanged(ref commandOfArea, value);
        }
        public sbyte Communication
        {
            get => communication;
            set => RaiseAndSetIfChanged(ref communication, value);
        }
        public sbyte Eccentricity
        {
            get => eccentricity;
            set => RaiseAndSetIfChanged(ref eccentricity, value);
        }
        public sbyte Handling
        {
            get => handling;
            set => RaiseAndSetIfChanged(ref handling, value);
        }
        public sbyte Kicking
        {
            get => kicking;
            set => RaiseAndSetIfChanged(ref kicking, value);
        }
        public sbyte OneOnOnes
        {
            get => oneOnOnes;
            set => RaiseAndSetIfChanged(ref oneOnOnes, value);
        }

        public sbyte Reflexes
        {
            get => reflexes;
            set => RaiseAndSetIfChanged(ref reflexes, value);
        }
        public sbyte RushingOut
        {
            get => rushingOut;
            set => RaiseAndSetIfChanged(ref rushingOut, value);
        }
        public sbyte TendencyToPunch
        {
            get => tendencyToPunch;
            set => RaiseAndSetIfChanged(ref tendencyToPunch, value);
        }
        public sbyte Throwing
        {
            get => throwing;
            set => RaiseAndSetIfChanged(ref throwing, value);
        }

        /// <summary>
        /// The caller's value goes to SetValues with false, whereas the step commands below pass
        /// true along with a fixed 1 or -1; for example SetAllAttributesToValue(10) results in
        /// SetValues(10, false).
        /// </summary>
        public void SetAllAttributesToValue(sbyte newValue)
        {
            SetValues(newValue, false);
        }

        /// <summary>
        /// Target of IncreaseAttributesCommand; it takes no parameter, so every press sends the
        /// same step of 1.
        /// </summary>
        private void IncreaseAttributes()
        {
            SetValues(1, true);
        }

        private void DecreaseAttributes()
        {
            SetValues(-1, true);
        }
    }
}
