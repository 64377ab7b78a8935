/*
 * Holds seven byte attributes for one gamer and lets the view edit them, read them and step them
 * all together. Each property writes its own backing field through RaiseAndSetIfChanged. The bulk
 * paths work differently. The two commands and SetAllAttributesToValue all end in SetValues, which
 * writes the seven fields directly through ValueStepper.MoveTowards. It then sends a single change
 * notification covering every property.
 */
using System.Windows.Input;
using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Gamers.Attributes
{
    internal partial class GamerAttributesViewModel : ViewModel
    {
        /// <summary>
        /// Backing fields for the seven bound properties, all on the same 1-100 scale; SetValues
        /// writes them by reference, skipping the setters.
        /// </summary>
        private byte handsOnApproach;
        private byte domesticPlayer;
        private byte tacticalConsistency;
        private byte clubPlayerLoyalty;
        private byte squadDiscipline;
        private byte financialControl;
        private byte mediaHandling;

        public GamerAttributesViewModel()
        {
            // Both commands route into SetValues with incrementValue true, as a step of +1 or -1.
            IncreaseAttributesCommand = new RelayCommand(IncreaseAttributes, true);
            DecreaseAttributesCommand = new RelayCommand(DecreaseAttributes, true);
        }
        
        #region Commands
        public ICommand IncreaseAttributesCommand { get; private set; }
        public ICommand DecreaseAttributesCommand { get; private set; }
        #endregion
        
        #region ViewModels
        public byte HandsOnApproach
        {
            get { return handsOnApproach; }
            set { RaiseAndSetIfChanged(ref handsOnApproach, value); }
        }
        public byte DomesticPlayer
        {
            get { return domesticPlayer; }
            set { RaiseAndSetIfChanged(ref domesticPlayer, value); }
        }
        public byte TacticalConsistency
        {
            get { return tacticalConsistency; }
            set { RaiseAndSetIfChanged(ref tacticalConsistency, value); }
        }
        public byte ClubPlayerLoyalty
        {
            get { return clubPlayerLoyalty; }
            set { RaiseAndSetIfChanged(ref clubPlayerLoyalty, value); }
        }
        public byte SquadDiscipline
        {
            get { return squadDiscipline; }
            set { RaiseAndSetIfChanged(ref squadDiscipline, value); }
        }
        public byte FinancialControl
        {
            get { return financialControl; }
            set { RaiseAndSetIfChanged(ref financialControl, value); }
        }
        public byte MediaHandling
        {
            get { return mediaHandling; }
            set { RaiseAndSetIfChanged(ref mediaHandling, value); }
        }
        #endregion

        /// <summary>
        /// Takes an sbyte, so the largest value a caller can pass is 127. InformationViewModel
        /// passes its tier value times five, for example 20 × 5 = 100 for Legend.
        /// </summary>
        public void SetAllAttributesToValue(sbyte newValue)
        {
            SetValues(newValue, false);
        }
        private void IncreaseAttributes()
        {
            // Each of the seven fields gets a step of +1.
            SetValues(1, true);
        }
        private void DecreaseAttributes()
        {
            // Each of the seven fields gets a step of -1.
            SetValues(-1, true);
        }

        /// <summary>
        /// The gamer attributes are always on the 1-100 scale. With incrementValue, newValue is a
        /// step kept within 1 and 100; otherwise every value becomes newValue.
        /// </summary>
        private void SetValues(sbyte newValue, bool incrementValue)
        {
            // Every field goes through the same call with the same arguments, so all seven
            // attributes move together.
            ValueStepper.MoveTowards(ref handsOnApproach, newValue, incrementValue, 100);
            ValueStepper.MoveTowards(ref domesticPlayer, newValue, incrementValue, 100);
            ValueStepper.MoveTowards(ref tacticalConsistency, newValue, incrementValue, 100);
            ValueStepper.MoveTowards(ref clubPlayerLoyalty, newValue, incrementValue, 100);
            ValueStepper.MoveTowards(ref squadDiscipline, newValue, incrementValue, 100);
            ValueStepper.MoveTowards(ref financialControl, newValue, incrementValue, 100);
            ValueStepper.MoveTowards(ref mediaHandling, newValue, incrementValue, 100);
            // The fields are written directly, so one notification with no name refreshes them all.
            RaisePropertyChanged(null);
        }
    }
}
