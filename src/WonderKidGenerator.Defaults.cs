using System.Collections.Generic;
using Norvatec.Framework.Scout.Attributes;
using Norvatec.Framework.Scout.Settings.Defaults;
using Norvatec.Framework.WonderKid_Generator;

static partial class WonderKidGenerator
{
    /// <summary>
    /// The generator's settings when its file cannot be read: no position has key or additional
    /// attributes, so every attribute is rolled from the regular bands, and the key, additional
    /// and regular bands are the default wonderkid settings' (1-5, 6-8, 9-11, 12-14, 15-18, 19-20).
    /// </summary>
    public static void LoadDefaultSettings()
    {
        var defaults = new DefaultWonderkidGeneratorSettings();
        KeyAttributesByPosition.Clear();
        AdditionalAttributesByPosition.Clear();
        KeyProbabilities = ToGeneratorProbability(defaults.KeyAttributesProbabilities);
        AdditionalKeyProbabilities = ToGeneratorProbability(defaults.AdditionalAttributesProbabilities);
        NormalProbabilities = ToGeneratorProbability(defaults.RegularAttributesProbabilities);
    }

    private static GeneratorProbability ToGeneratorProbability(List<WonderkidProbability> bands)
    {
        return new GeneratorProbability
        {
            Range1 = (byte)bands[0].Probability,
            Range2 = (byte)bands[1].Probability,
            Range3 = (byte)bands[2].Probability,
            Range4 = (byte)bands[3].Probability,
            Range5 = (byte)bands[4].Probability,
            Range6 = (byte)bands[5].Probability,
        };
    }
}
