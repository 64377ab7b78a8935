/*
 * Stores three lists of WonderkidProbability entries, for key, additional and regular attributes,
 * in wonderkidGenerator.json. A file is accepted only when all three lists are non-null and
 * non-empty and each list sums to exactly 100. Otherwise Load falls back to the program-folder
 * copy and then to DefaultWonderkidGeneratorSettings.
 */
using Norvatec.Framework.Scout.Attributes;
using System.Collections.Generic;
using Norvatec.Framework.Scout.Settings.Defaults;
using Newtonsoft.Json;
using System.Linq;
namespace Norvatec.Framework.Scout.Settings;

internal class WonderkidGeneratorSettings : BaseAttributesSettings<WonderkidGeneratorSettings>
{
  /// <summary>
  /// JsonRequired makes Newtonsoft.Json throw during deserialization when any of these three
  /// properties is absent from the file.
  /// </summary>
  [JsonProperty("keyAttributesProbabilities"), JsonRequired]
  public List<WonderkidProbability> KeyAttributesProbabilities { get; set; }

  [JsonProperty("additionalAttributesProbabilities"), JsonRequired]
  public List<WonderkidProbability> AdditionalAttributesProbabilities { get; set; }

  [JsonProperty("regularAttributesProbabilities"), JsonRequired]
  public List<WonderkidProbability> RegularAttributesProbabilities { get; set; }

  public WonderkidGeneratorSettings()
  {
    KeyAttributesProbabilities = new List<WonderkidProbability>();
    AdditionalAttributesProbabilities = new List<WonderkidProbability>();
    RegularAttributesProbabilities = new List<WonderkidProbability>();
  }

  public override void ResetToDefaults()
  {
    var defaults = new DefaultWonderkidGeneratorSettings();
    KeyAttributesProbabilities = defaults.KeyAttributesProbabilities;
    AdditionalAttributesProbabilities = defaults.AdditionalAttributesProbabilities;
    RegularAttributesProbabilities = defaults.RegularAttributesProbabilities;
  }

  protected override string GetFileName()
  {
    return "wonderkidGenerator.json";
  }

  protected override bool SettingsAreValid()
  {
    // The null and empty checks come first, so ValidateProbabilities never sums a null list.
    if (KeyAttributesProbabilities != null && KeyAttributesProbabilities.Any() &&
        AdditionalAttributesProbabilities != null && AdditionalAttributesProbabilities.Any() &&
        RegularAttributesProbabilities != null && RegularAttributesProbabilities.Any() &&
        ValidateProbabilities())
    {
      return true;
    }

    return false;
  }
  private bool ValidateProbabilities()
  {
    // Each list is summed separately. Example: probabilities 50, 30 and 20 total 100 and pass,
    // while 50 and 30 total 80 and reject the whole file.
    var totalKey = KeyAttributesProbabilities.Sum(x => x.Probability);
    var totalAdditional = AdditionalAttributesProbabilities.Sum(x => x.Probability);
    var totalRegular = RegularAttributesProbabilities.Sum(x => x.Probability);

    if (totalKey != 100)
    {
      return false;
    }

    if (totalAdditional != 100)
    {
      return false;
    }

    if (totalRegular != 100)
    {
      return false;
    }

    return true;
  }
}
