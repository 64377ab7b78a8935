namespace Norvatec.Mvvm.ViewModels.Clubs
{
    partial class SupportersProfileViewModel
    {
        /// <summary>
        /// Copies the six profile values into the editable properties. Without a profile they stay
        /// at zero.
        /// </summary>
        public void LoadView()
        {
            if (supporterProfile == null)
            {
                return;
            }

            Loyalty = supporterProfile.Loyalty;
            Passion = supporterProfile.Passion;
            Patience = supporterProfile.Patience;
            Affluence = supporterProfile.Affluence;
            Temperament = supporterProfile.Temperament;
            Expectations = supporterProfile.Expectations;
        }

        /// <summary>
        /// Writes the six values back to the profile. Without a profile nothing is written.
        /// </summary>
        public string SaveViewChanges()
        {
            if (supporterProfile != null)
            {
                supporterProfile.Loyalty = Loyalty;
                supporterProfile.Passion = Passion;
                supporterProfile.Patience = Patience;
                supporterProfile.Affluence = Affluence;
                supporterProfile.Temperament = Temperament;
                supporterProfile.Expectations = Expectations;
            }

            return string.Empty;
        }
    }
}
