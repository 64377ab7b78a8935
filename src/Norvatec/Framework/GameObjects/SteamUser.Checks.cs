using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    partial class SteamUser
    {
        /// <summary>The gamer record sits at a valid address and carries a positive ID.</summary>
        private bool IdentityValid()
        {
            return Address.IsValidPointer() && ID > 0;
        }

        /// <summary>The person part of the record is at a valid address and has a nation.</summary>
        private bool ProfileValid()
        {
            return RecordAddress.IsValidPointer() && Nation != null;
        }
    }
}
