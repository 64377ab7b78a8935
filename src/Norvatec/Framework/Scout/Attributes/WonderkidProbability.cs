/*
 * A probability paired with the minimum and maximum of a value band.
 */
namespace Norvatec.Framework.Scout.Attributes
{
    internal class WonderkidProbability
    {
        public sbyte Probability { get; set; }
        public sbyte MinimumValue { get; set; }
        public sbyte MaximumValue { get; set; }
    }
}
