/*
 * A full player attribute profile whose entries are AbilityDependentWeightedAttribute objects,
 * plus an integer AgePeak.
 */
using Norvatec.Framework.Scout.Attributes.Base;

namespace Norvatec.Framework.Scout.Attributes.Positions
{
    class ScoutPositionAttributes
        : BasePlayerAttributes<AbilityDependentWeightedAttribute>
    {
        public int AgePeak { get; set; }
    }
}
