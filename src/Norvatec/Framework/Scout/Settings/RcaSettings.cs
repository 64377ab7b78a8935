/*
 * Holds one RcaAttributes entry per PlayerGeneralPosition in rca.json. The file is valid only when
 * every distinct position value is a key; otherwise the map from DefaultRcaSettings replaces it.
 */
using Norvatec.Framework.GameObjects;
using System.Collections.Generic;
using Norvatec.Framework.Scout.Attributes.RCA;
using Norvatec.Framework.Scout.Settings.Defaults;
using Newtonsoft.Json;
using System;
namespace Norvatec.Framework.Scout.Settings;

internal class RcaSettings : BaseAttributesSettings<RcaSettings>
{
  [JsonProperty("attributes")]
  public Dictionary<PlayerGeneralPosition, RcaAttributes> Attributes { get; set; }

  public RcaSettings()
  {
    Attributes = new Dictionary<PlayerGeneralPosition, RcaAttributes>();
  }

  protected override string GetFileName()
  {
    return "rca.json";
  }

  protected override bool SettingsAreValid()
  {
    if (Attributes == null)
    {
      return false;
    }

    // Distinct stops enum members that share a number from being checked twice; a null map or any
    // absent position rejects the file.
    PlayerGeneralPosition[] array = Enum.GetValues<PlayerGeneralPosition>().Distinct().ToArray();
    foreach (PlayerGeneralPosition key in array)
    {
      if (!Attributes.ContainsKey(key))
      {
        return false;
      }
    }

    return true;
  }
  public override void ResetToDefaults()
  {
    var defaults = new DefaultRcaSettings();
    Attributes = defaults.Attributes;
  }
}
