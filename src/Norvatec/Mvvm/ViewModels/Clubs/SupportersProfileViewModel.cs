/*
 * Holds a SupportersProfile and exposes six byte traits, each a bindable property that raises a
 * change notification only when its value changes.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Interfaces;

namespace Norvatec.Mvvm.ViewModels.Clubs
{
    partial class SupportersProfileViewModel : ViewModel, IGenericView, ISavableView
    {
        /// <summary>
        /// Only keeps the profile; the six trait fields stay at 0 until their properties are set.
        /// </summary>
        public SupportersProfileViewModel(SupportersProfile supporterProfile)
        {
            this.supporterProfile = supporterProfile;
        }


        /// <summary>
        /// Byte-backed, so each trait lies in the range 0 to 255.
        /// </summary>
        private byte loyalty;
        private byte passion;
        private byte patience;
        private byte affluence;
        private byte temperament;
        private byte expectations;

        private readonly SupportersProfile supporterProfile;


        public byte Loyalty { get => loyalty; set => this.RaiseAndSetIfChanged(ref loyalty, value); }
        public byte Passion { get => passion; set => this.RaiseAndSetIfChanged(ref passion, value); }
        public byte Patience { get => patience; set => this.RaiseAndSetIfChanged(ref patience, value); }
        public byte Affluence { get => affluence; set => this.RaiseAndSetIfChanged(ref affluence, value); }
        public byte Temperament { get => temperament; set => this.RaiseAndSetIfChanged(ref temperament, value); }
        public byte Expectations { get => expectations; set => this.RaiseAndSetIfChanged(ref expectations, value); }
    }
}
