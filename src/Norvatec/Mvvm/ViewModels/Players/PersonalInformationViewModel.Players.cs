using System;
using System.Linq;
using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Players
{
    partial class PersonalInformationViewModel
    {
        /// <summary>
        /// The context is the one the name searches run against; the values come in through
        /// PlayerInformationExtensions.CopyFromPlayer.
        /// </summary>
        public PersonalInformationViewModel(IGameEntity context)
        {
            gameContext = context;

            ToggleFavouritesCommand = new RelayCommand(ToggleFavourites, true);
            ChangeFirstNameCommand = new RelayCommand(ChangeFirstName, true);
            ChangeLastNameCommand = new RelayCommand(ChangeLastName, true);
            ChangeCommonNameCommand = new RelayCommand(ChangeCommonName, true);

            AvailableHairColors = Enum.GetValues(typeof(HairColour)).Cast<HairColour>();
            AvailableHairLengths = Enum.GetValues(typeof(HairLength)).Cast<HairLength>();
            // The skin tone is a plain byte index: the tones 1 to 20 of SkinColor.
            AvailableSkinColors = Enumerable.Range(1, 20);
        }

        /// <summary>
        /// With incrementValue, newValue is a step added to current and potential ability, kept
        /// within 1 and 200; otherwise both become newValue.
        /// </summary>
        private void SetValues(sbyte newValue, bool incrementValue = false)
        {
            ValueStepper.MoveTowards(ref ca, newValue, incrementValue, 200, 1);
            ValueStepper.MoveTowards(ref pa, newValue, incrementValue, 200, 1);
            // The fields are written directly, so one notification with no name refreshes them all.
            RaisePropertyChanged(null);
        }
    }
}
