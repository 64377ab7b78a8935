/*
 * Extends a weighted attribute with a flag for ability dependence.
 */
namespace Norvatec.Framework.Scout.Attributes
{
    public class AbilityDependentWeightedAttribute : WeightedAttribute
    {
        public bool AbilityDependent { get; set; }
    }
}
