/*
 * Reads a preset XML file into a Preset holding one PropertyPresetAction per usable Action
 * element. LoadPreset checks the path and extension, then ReadXml parses the file with XPath,
 * reads the header fields and walks each Action. Each Destination text is parsed into
 * PresetTargetKey and mapped through _filterTargetTypes; an action that fails either step is
 * logged and skipped. Any exception during parsing is logged by LoadPreset and becomes a null
 * result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using Norvatec.Framework.Presets;
using Norvatec.Framework.Presets.Actions;

internal static class PresetLoader
{
    /// <summary>
    /// Both alternate keys map to the same target as their plain forms, and Unused has no entry, so
    /// an action naming it is skipped.
    /// </summary>
    private static readonly Dictionary<PresetTargetKey, PresetActionTargetType> _filterTargetTypes =
        new Dictionary<PresetTargetKey, PresetActionTargetType>
        {
            {PresetTargetKey.City, PresetActionTargetType.City},
            {PresetTargetKey.Club, PresetActionTargetType.Club},
            {PresetTargetKey.ClubStaffMembers, PresetActionTargetType.ClubStaffMembers},
            {PresetTargetKey.Gamer, PresetActionTargetType.Gamer},
            {PresetTargetKey.GamerAlternate, PresetActionTargetType.Gamer},
            {PresetTargetKey.Nation, PresetActionTargetType.Nation},
            {PresetTargetKey.Player, PresetActionTargetType.Player},
            {PresetTargetKey.PlayerAlternate, PresetActionTargetType.Player},
            {PresetTargetKey.Staff, PresetActionTargetType.Staff},
            {PresetTargetKey.Team, PresetActionTargetType.Team},
            {PresetTargetKey.TeamPlayers, PresetActionTargetType.TeamPlayers},
            {PresetTargetKey.TeamStaffMembers, PresetActionTargetType.TeamStaffMembers}
        };

    /// <summary>
    /// Enum.TryParse also accepts numeric text, so "0" parses as Player, while an undefined number
    /// such as "99" parses but finds no map entry and is skipped.
    /// </summary>
    private enum PresetTargetKey
    {
        Player,
        TeamPlayers,
        TeamStaffMembers,
        ClubStaffMembers,
        Staff,
        Gamer,
        PlayerAlternate,
        GamerAlternate,
        Team,
        Club,
        City,
        Nation,
        Unused
    }

    public static Preset LoadPreset(string filePath)
    {
        try
        {
            // Blank paths, missing files and any name not ending in the exact text .xml all give
            // null without logging.
            if (string.IsNullOrWhiteSpace(filePath)) return null;
            if (!File.Exists(filePath)) return null;
            return filePath.EndsWith(".xml") ? ReadXml(filePath) : null;
        }
        catch (Exception exception)
        {
            // Also catches failures from ReadXml, such as a missing Command node or a non-integer
            // DestinationID, so a bad file yields null.
            FrameworkLog.GeneralLogger.Error(exception);
            return null;
        }
    }

    private static Preset ReadXml(string filePath)
    {
        XPathDocument xPathDocument;
        // DTD declarations are skipped and no resolver is set, so no external entities are fetched
        // while loading.
        using (var reader = XmlReader.Create(filePath,
            new XmlReaderSettings {DtdProcessing = DtdProcessing.Ignore, XmlResolver = null}))
            xPathDocument = new XPathDocument(reader);
        var navigator = xPathDocument.CreateNavigator();
        // Command, Category and Registered must all exist, since a missing node makes .Value
        // throw.
        var name = navigator.SelectSingleNode("/ActionManager/Command").Value;
        var category = navigator.SelectSingleNode("/ActionManager/Category").Value;
        var isActive = navigator.SelectSingleNode("/ActionManager/Registered").ValueAsBoolean;
        var actionIterator = navigator.Select("/ActionManager/Actions/Action");
        if (string.IsNullOrWhiteSpace(name)) return null;
        var preset = new Preset
        {
            Name = name,
            Category = category,
            IsActive = isActive,
            Actions = new List<IPresetAction>()
        };
        while (actionIterator.MoveNext())
        {
            var destinationString = actionIterator.Current.SelectSingleNode("Destination").Value;
            var targetProperty = actionIterator.Current.SelectSingleNode("Attribute").Value;
            var value = actionIterator.Current.SelectSingleNode("Value").TypedValue;
            // MaximumValue, MinimumValue and ExtraArg become null when absent; a missing
            // Destination, Attribute, Value or DestinationID throws and fails the whole file.
            var maximumValue = actionIterator.Current.SelectSingleNode("MaximumValue")?.TypedValue;
            var minimumValue = actionIterator.Current.SelectSingleNode("MinimumValue")?.TypedValue;
            var id = actionIterator.Current.SelectSingleNode("DestinationID").ValueAsInt;
            var extraArg = actionIterator.Current.SelectSingleNode("ExtraArg")?.TypedValue;
            if (!Enum.TryParse(destinationString, out PresetTargetKey destination) ||
                !_filterTargetTypes.TryGetValue(destination, out var targetType))
            {
                // The log names the preset, not the failing action, and the preset is still
                // returned with its other actions.
                FrameworkLog.GeneralLogger.Information("Could not import preset {name} from {filePath}", name,
                    filePath);
                continue;
            }

            preset.Actions.Add(new PropertyPresetAction
            {
                TargetProperty = targetProperty,
                TargetIds = new List<int> {id},
                Value = value,
                MaximumValue = maximumValue,
                MinimumValue = minimumValue,
                TargetType = targetType,
                ValueSetType = GetPresetValueSetType(value),
                ExtraParameter = extraArg
            });
        }

        return preset;
    }

    private static PresetValueSetType GetPresetValueSetType(object value)
    {
        try
        {
            // "+5" and "-3" give Increment while "5" gives Replace; only the leading character is
            // checked.
            var str = Convert.ToString(value);
            if (str.StartsWith("+") || str.StartsWith("-")) return PresetValueSetType.Increment;
        }
        catch (Exception e)
        {
            FrameworkLog.GeneralLogger.Error(e);
        }

        return PresetValueSetType.Replace;
    }
}
