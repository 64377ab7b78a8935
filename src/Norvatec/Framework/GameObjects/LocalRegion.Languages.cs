using System.Collections.Generic;
using System.Linq;

namespace Norvatec.Framework.GameObjects
{
    internal partial class LocalRegion
    {
        /// <summary>
        /// The languages spoken in the region, in stored order, read afresh on every access.
        /// </summary>
        public List<Language> Languages => new ObjectMemoryList<LanguageSpoken>(Address + (int)FieldOffsets2.LocalRegionAddresses.Languages, Schema.LanguageFields.EntrySize, Context).Select(spoken => spoken.Language).ToList();
    }
}
