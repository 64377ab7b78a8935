/*
 * Holds fourteen mental ratings as sbyte fields, each behind a property whose setter hands a ref
 * to its backing field to RaiseAndSetIfChanged. Bulk edits enter in two ways. The constructor
 * wires IncreaseAttributesCommand and DecreaseAttributesCommand to methods that call SetValues
 * with a fixed step of 1 or -1 and true. SetAllAttributesToValue forwards any sbyte with false.
 * Single ratings can also be changed one at a time through their properties.
 */
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.Players
{
    internal partial class MentalAttributesViewModel : ViewModel
    {
        /// <summary>
        /// Backing fields for the properties below; sbyte limits each rating to -128 through 127,
        /// so values outside that range cannot be stored.
        /// </summary>
        private sbyte aggression;
        private sbyte anticipation;
        private sbyte bravery;
        private sbyte composure;
        private sbyte concentration;
        private sbyte vision;
        private sbyte decisions;
        private sbyte determination;
        private sbyte flair;
        private sbyte leadership;
        private sbyte offTheBall;
        private sbyte positioning;
        private sbyte teamwork;
        private sbyte workrate;

        /// <summary>
        /// The wrapped methods take no parameter, so the step size is fixed by the method rather
        /// than chosen by whoever invokes the command.
        /// </summary>
        public MentalAttributesViewModel()
        {
            IncreaseAttributesCommand = new RelayCommand(IncreaseAttributes);
            DecreaseAttributesCommand = new RelayCommand(DecreaseAttributes);
        }

        public ICommand IncreaseAttributesCommand { get; private set; }
        public ICommand DecreaseAttributesCommand { get; private set; }

        public sbyte Aggression
        {
            get => aggression;
            set => RaiseAndSetIfChanged(ref aggression, value);
        }

        public sbyte Anticipation
        {
            get => anticipation;
            set => RaiseAndSetIfChanged(ref anticipation, value);
        }

        public sbyte Bravery
        {
            get => bravery;
            set => RaiseAndSetIfChanged(ref bravery, value);
        }

        public sbyte Composure
        {
            get => composure;
            set => RaiseAndSetIfChanged(ref composure, value);
        }

        public sbyte Concentration
        {
            get => concentration;
            set => RaiseAndSetIfChanged(ref concentration, value);
        }

        public sbyte Vision
        {
            get => vision;
            set => RaiseAndSetIfChanged(ref vision, value);
        }

        public sbyte Decisions
        {
            get => decisions;
            set => RaiseAndSetIfChanged(ref decisions, value);
        }

        public sbyte Determination
        {
            get => determination;
            set => RaiseAndSetIfChanged(ref determination, value);
        }

        public sbyte Flair
        {
            get => flair;
            set => RaiseAndSetIfChanged(ref flair, value);
        }

        public sbyte Leadership
        {
            get => leadership;
            set => RaiseAndSetIfChanged(ref leadership, value);
        }

        public sbyte OffTheBall
        {
            get => offTheBall;
            set => RaiseAndSetIfChanged(ref offTheBall, value);
        }

        public sbyte Positioning
        {
            get => positioning;
            set => RaiseAndSetIfChanged(ref positioning, value);
        }

        public sbyte Teamwork
        {
            get => teamwork;
            set => RaiseAndSetIfChanged(ref teamwork, value);
        }

        public sbyte Workrate
        {
            get => workrate;
            set => RaiseAndSetIfChanged(ref workrate, value);
        }

        /// <summary>
        /// Forwards newValue with false; for example a value of 0 becomes SetValues(0, false),
        /// while the step commands send 1 or -1 with true.
        /// </summary>
        public void SetAllAttributesToValue(sbyte newValue)
        {
            SetValues(newValue, false);
        }

        private void IncreaseAttributes()
        {
            SetValues(1, true);
        }

        /// <summary>
        /// Target of DecreaseAttributesCommand; it mirrors IncreaseAttributes with a step of -1.
        /// </summary>
        private void DecreaseAttributes()
        {
            SetValues(-1, true);
        }
    }
}
