/*
 * Supplies three default tables, for key, additional and regular attributes, each splitting the
 * values 1 to 20 into the same six contiguous bands with a probability for each band. The
 * probabilities in each table add up to 100: key 1+1+10+31+45+12, additional 2+3+20+35+30+10,
 * regular 1+1+30+40+20+8. The tables differ only in how that weight is spread across the bands:
 * key attributes put the largest share on 15 to 18, while additional and regular attributes put it
 * on 12 to 14.
 */
using Norvatec.Framework.Scout.Attributes;

namespace Norvatec.Framework.Scout.Settings.Defaults
{
    internal class DefaultWonderkidGeneratorSettings
    {
        public DefaultWonderkidGeneratorSettings()
        {
            KeyAttributesProbabilities = new List<WonderkidProbability>
            {
                new WonderkidProbability
                {
                    // Key attribute bands: the top two bands, 15 to 18 and 19 to 20, take 57 of
                    // the 100.
                    Probability = 1,
                    MinimumValue = 1,
                    MaximumValue = 5
                },
                new WonderkidProbability
                {
                    Probability = 1,
                    MinimumValue = 6,
                    MaximumValue = 8
                },
                new WonderkidProbability
                {
                    Probability = 10,
                    MinimumValue = 9,
                    MaximumValue = 11
                },
                new WonderkidProbability
                {
                    Probability = 31,
                    MinimumValue = 12,
                    MaximumValue = 14
                },
                new WonderkidProbability
                {
                    Probability = 45,
                    MinimumValue = 15,
                    MaximumValue = 18
                },
                new WonderkidProbability
                {
                    Probability = 12,
                    MinimumValue = 19,
                    MaximumValue = 20
                }
            };

            AdditionalAttributesProbabilities = new List<WonderkidProbability>
            {
                new WonderkidProbability
                {
                    // Compared with the key table, weight moves down: 15 to 18 drops from 45 to
                    // 30, 9 to 11 rises from 10 to 20, and the two lowest bands rise to 2 and 3.
                    Probability = 2,
                    MinimumValue = 1,
                    MaximumValue = 5
                },
                new WonderkidProbability
                {
                    Probability = 3,
                    MinimumValue = 6,
                    MaximumValue = 8
                },
                new WonderkidProbability
                {
                    Probability = 20,
                    MinimumValue = 9,
                    MaximumValue = 11
                },
                new WonderkidProbability
                {
                    Probability = 35,
                    MinimumValue = 12,
                    MaximumValue = 14
                },
                new WonderkidProbability
                {
                    Probability = 30,
                    MinimumValue = 15,
                    MaximumValue = 18
                },
                new WonderkidProbability
                {
                    Probability = 10,
                    MinimumValue = 19,
                    MaximumValue = 20
                }
            };

            RegularAttributesProbabilities = new List<WonderkidProbability>
            {
                new WonderkidProbability
                {
                    // Regular attribute bands put 70 of the 100 on the middle bands 9 to 11 and 12
                    // to 14, leaving 28 for 15 to 20 and 2 for 1 to 8.
                    Probability = 1,
                    MinimumValue = 1,
                    MaximumValue = 5
                },
                new WonderkidProbability
                {
                    Probability = 1,
                    MinimumValue = 6,
                    MaximumValue = 8
                },
                new WonderkidProbability
                {
                    Probability = 30,
                    MinimumValue = 9,
                    MaximumValue = 11
                },
                new WonderkidProbability
                {
                    Probability = 40,
                    MinimumValue = 12,
                    MaximumValue = 14
                },
                new WonderkidProbability
                {
                    Probability = 20,
                    MinimumValue = 15,
                    MaximumValue = 18
                },
                new WonderkidProbability
                {
                    Probability = 8,
                    MinimumValue = 19,
                    MaximumValue = 20
                }
            };
        }

        /// <summary>
        /// Each new settings instance builds its own lists, so changing the bands in one instance
        /// does not affect another instance's tables.
        /// </summary>
        public List<WonderkidProbability> KeyAttributesProbabilities { get; private set; }
        public List<WonderkidProbability> AdditionalAttributesProbabilities { get; private set; }
        public List<WonderkidProbability> RegularAttributesProbabilities { get; private set; }
    }
}
