/*
 * A WeightedAttribute player profile with an extra WeakerFoot entry, which starts null.
 */
using Norvatec.Framework.Scout.Attributes.Base;

namespace Norvatec.Framework.Scout.Attributes.RCA
{
    class RcaAttributes
        : BasePlayerAttributes<WeightedAttribute>
    {
        public WeightedAttribute WeakerFoot { get; set; }
    }
}
