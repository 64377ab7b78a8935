/*
 * Keeps one ScoutPositionAttributes entry per PlayerGeneralPosition in positions.json, and rejects
 * a loaded file unless every position has an entry.
 */
using Norvatec.Framework.GameObjects;
using System;
using System.Collections.Generic;
using Norvatec.Framework.Scout.Attributes.Positions;
using Newtonsoft.Json;
namespace Norvatec.Framework.Scout.Settings;
internal class PositionRateCalculatorSettings : BaseAttributesSettings<PositionRateCalculatorSettings>
{
  [JsonProperty("attributes")]
  public Dictionary<PlayerGeneralPosition, ScoutPositionAttributes> Attributes { get; set; }

  public PositionRateCalculatorSettings()
  {
    Attributes = new Dictionary<PlayerGeneralPosition, ScoutPositionAttributes>();
  }

  public override void Load()
  {
    base.Load();
  }

  public override void ResetToDefaults()
  {
    Attributes = new Dictionary<PlayerGeneralPosition, ScoutPositionAttributes>();
    // Distinct drops enum members that share a numeric value, which would otherwise make Add throw
    // on a duplicate key; each default is an empty ScoutPositionAttributes.
    PlayerGeneralPosition[] array = Enum.GetValues<PlayerGeneralPosition>().Distinct().ToArray();
    foreach (PlayerGeneralPosition key in array)
    {
      Attributes.Add(key, new ScoutPositionAttributes());
    }
  }

  protected override string GetFileName()
  {
    return "positions.json";
  }

  protected override bool SettingsAreValid()
  {
    // A null map or any missing position rejects the file; extra keys are not checked.
    if (Attributes == null)
    {
      return false;
    }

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
}
