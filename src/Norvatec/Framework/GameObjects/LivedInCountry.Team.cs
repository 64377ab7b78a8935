using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    internal partial class LivedInCountry
    {
        /// <summary>
        /// The pointer to the team the person lived with, stored in the record.
        /// </summary>
        public Address TeamAddress => Context.Status.ReadAddress(Address + (int)FieldOffsets2.LIVED_IN_COUNTRIES.TEAM);
    }
}
