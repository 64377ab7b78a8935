/*
 * Wraps a numeric weight; a double converts implicitly, so an attribute can be written as a plain
 * number such as 1.5.
 */
namespace Norvatec.Framework.Scout.Attributes
{
    public class
        WeightedAttribute
    {
        public WeightedAttribute()
        {
        }

        public WeightedAttribute(double weight)
        {
            Weight = weight;
        }

        public double Weight { get; set; }

        public static implicit operator WeightedAttribute(double weight)
        {
            return new WeightedAttribute
            {
                Weight = weight
            };
        }
    }
}
