/*
 * Holds five hidden player ratings as sbyte fields behind properties whose setters go through
 * RaiseAndSetIfChanged. It follows the same command pattern as the other attribute view models:
 * IncreaseAttributesCommand and DecreaseAttributesCommand call SetValues with 1 or -1 and true,
 * while SetAllAttributesToValue passes its argument with false.
 */
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.Players
{
    internal partial class HiddenAttributesViewModel : ViewModel
    {
        private sbyte consistency;
        private sbyte dirtiness;
        private sbyte importantMatches;
        private sbyte injuryProness;
        private sbyte versatility;

        /// <summary>
        /// The commands are assigned only here, since their setters are private.
        /// </summary>
        public HiddenAttributesViewModel()
        {
            IncreaseAttributesCommand = new RelayCommand(IncreaseAttributes);
            DecreaseAttributesCommand = new RelayCommand(DecreaseAttributes);
        }

        public ICommand IncreaseAttributesCommand { get; private set; }
        public ICommand DecreaseAttributesCommand { get; private set; }

        public sbyte Consistency
        {
            get => consistency;
            set => RaiseAndSetIfChanged(ref consistency, value);
        }
        public sbyte Dirtiness
        {
            get => dirtiness;
            set => RaiseAndSetIfChanged(ref dirtiness, value);
        }
        public sbyte ImportantMatches
        {
            get => importantMatches;
            set => RaiseAndSetIfChanged(ref importantMatches, value);
        }
        public sbyte InjuryProness
        {
            get => injuryProness;
            set => RaiseAndSetIfChanged(ref injuryProness, value);
        }
        public sbyte Versatility
        {
            get => versatility;
            set => RaiseAndSetIfChanged(ref versatility, value);
        }

        /// <summary>
        /// For example SetAllAttributesToValue(5) results in SetValues(5, false); the argument is
        /// an sbyte, so it cannot exceed 127.
        /// </summary>
        public void SetAllAttributesToValue(sbyte newValue)
        {
            SetValues(newValue, false);
        }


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
