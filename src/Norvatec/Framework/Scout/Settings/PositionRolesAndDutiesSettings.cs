/*
 * Holds, per general position, the list of role-and-duty definitions in rolesAndDuties.json. Files
 * that are empty or stamped with an older settings version are rejected, so they are replaced by
 * DefaultPositionRolesAndDutiesSettings.
 */
using Norvatec.Framework.GameObjects;
using System;
using System.Collections.Generic;
using Norvatec.Framework.Scout.Attributes.RolesAndDuties;
using Norvatec.Framework.Scout.Settings.Defaults;
using Newtonsoft.Json;
using System.Linq;

namespace Norvatec.Framework.Scout.Settings;

internal class PositionRolesAndDutiesSettings : BaseAttributesSettings<PositionRolesAndDutiesSettings>
{
  [JsonProperty("attributes")]
  public Dictionary<PlayerGeneralPosition, List<RoleAndDutiesAttributes>>
    GeneralPositionToRoleAndDutiesDefinitionsMap
  { get; set; }

  /// <summary>
  /// Lowest SettingsVersion a saved file must carry to be accepted.
  /// </summary>
  private static Version RequiredSettingsVersion = new("24.1.1.11");

  public PositionRolesAndDutiesSettings()
  {
    GeneralPositionToRoleAndDutiesDefinitionsMap = new Dictionary<PlayerGeneralPosition, List<RoleAndDutiesAttributes>>();
  }

  protected override string GetFileName()
  {
    return "rolesAndDuties.json";
  }

  public override void Load()
  {
    base.Load();
  }
  public override void ResetToDefaults()
  {
    var defaults = new DefaultPositionRolesAndDutiesSettings();
    GeneralPositionToRoleAndDutiesDefinitionsMap = defaults.GeneralPositionToRoleAndDutiesDefinitionsMap;
  }
  protected override bool SettingsAreValid()
  {
    // Only a non-empty map reaches the version check, so an empty map is rejected without logging.
    if (GeneralPositionToRoleAndDutiesDefinitionsMap != null &&
        GeneralPositionToRoleAndDutiesDefinitionsMap.Any())
    {
      return CurrentSettingsVersionIsValid();
    }

    return false;
  }
  protected override void LoadFromFile(string filePath)
  {
    base.LoadFromFile(filePath);
  }
  private bool CurrentSettingsVersionIsValid()
  {
    var isValid = false;

    if (string.IsNullOrWhiteSpace(SettingsVersion) == false &&
        System.Version.TryParse(SettingsVersion, out var lastSettingsVersion))
    {
      isValid = lastSettingsVersion >= RequiredSettingsVersion;
    }

    if (isValid == false)
    {
      // Logged on each rejected read, so one Load can log this twice: once for the user file and
      // once for the program-folder file.
      Logger.Information($"Positions Roles/Duties Settings are outdated (version: {SettingsVersion}, required: {RequiredSettingsVersion}) - Resetting to default values");
    }
    return isValid;
  }
}
