/*
 * Treats a Gamer record as a Steam user and decides whether the memory at its address holds a
 * plausible one.
 */
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    partial class SteamUser : Gamer
    {
        public SteamUser(Address a, IGameEntity b)
            : base(a, b)
        {
            // Sets Address again after the base constructor has already been given the same value.
            Address = a;
        }

        internal string Name
        {
            // Removes every opening and closing parenthesis, so "(abc)" becomes "abc".
            get => DisplayedName.Replace("(", string.Empty).Replace(")", string.Empty);
        }

        internal override bool IsValid()
        {
            // The checks run in order and stop at the first failure. The display name is checked
            // only when identity, birth date, profile and Steam ID all pass.
            if (IdentityValid()
                && BornDateValid()
                && ProfileValid()
                && SteamIdValid()
                )
                return DisplayNameValid();
            return false;
        }

        private bool DisplayNameValid()
        {
            return !string.IsNullOrWhiteSpace(DisplayedName);
        }

        private bool SteamIdValid()
        {
            return SteamId != 0;
        }


        private bool BornDateValid()
        {
            var dt = Born;
            // The loop body returns on its first pass, so it works like an if. A birth year from
            // 1900 to 2900 inclusive passes, and any other year fails.
            while (dt.Year >= 1900 && dt.Year <= 2900)
                return dt.Year >= 1900 && dt.Year <= 2900;
            return false;
        }
    }
}
