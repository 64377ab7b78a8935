/*
 * Holds three on/off gamer options as bindable properties. Each property is backed by a private
 * field and is set through RaiseAndSetIfChanged of the base ViewModel. The class has no other
 * logic, and nothing in it reads the flags.
 */
namespace Norvatec.Mvvm.ViewModels.Gamers
{
    class GamerOptionsViewModel : ViewModel
    {
        private bool becomeUnsackable;
        private bool allowSquadRegistrationAnytime;
        private bool allowSquadNumbersAnytime;

        public bool BecomeUnsackable
        {
            get => becomeUnsackable;
            set => RaiseAndSetIfChanged(ref becomeUnsackable, value);
        }

        public bool AllowSquadRegistrationAnytime
        {
            get => allowSquadRegistrationAnytime;
            set => RaiseAndSetIfChanged(ref allowSquadRegistrationAnytime, value);
        }

        public bool AllowSquadNumbersAnytime
        {
            get => allowSquadNumbersAnytime;
            set => RaiseAndSetIfChanged(ref allowSquadNumbersAnytime, value);
        }
    }
}
