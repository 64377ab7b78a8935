using System.Collections.Generic;

namespace Norvatec.Framework.GameObjects
{
    internal partial class BonusAndClause
    {
        /// <summary>
        /// The kinds that are bonuses rather than clauses (as NonClauseTypes).
        /// </summary>
        internal static List<BonusAndClauseType> BonusTypes => NonClauseTypes;
    }
}
