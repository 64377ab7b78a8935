/*
 * Keeps XML snapshots of chosen players and staff, keyed by their in-game address, and writes the
 * stored values back onto the live objects so edited values stay fixed. CreateSnapshot builds the
 * snapshot from general fields plus every public property of each attribute group, saves it under
 * the settings folder, keeps the same bytes in FrozenPlayers or FrozenStaff, and records the ID in
 * Config, which is persisted as config.xml. LoadPlayerSnapshots and LoadStaffSnapshots replay each
 * stored document through recursive node walkers; in raise-only mode a stored number replaces the
 * live one only when the live one is lower. ScanFrozenFiles rebuilds the ID-to-file maps from
 * disk, deletes player files with out-of-range values, empties both dictionaries and, when startup
 * freezing is on, reloads the files whose IDs are listed in Config. Freeze, unfreeze and replay
 * calls lock the dictionary they touch.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Norvatec.Framework.Freezer;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;

internal partial class FreezeManager
{
    internal static int RetryLimit = 5;

    /// <summary>
    /// Shared instance, created by GetInstance on its first call.
    /// </summary>
    internal static FreezeManager Instance = null;

    internal static int SaveCounter;

    public FreezerConfig Config;

    /// <summary>
    /// Names to leave alone when replaying player snapshots, compared case-insensitively either as
    /// a bare element name such as "Morale" or as "Parent.Name" such as "MentalAttributes.Flair".
    /// LoadPlayerSnapshots assigns it from settings before any node walk reads it.
    /// </summary>
    private List<string> ignorePlayerAttList;

    /// <summary>
    /// Staff counterpart of ignorePlayerAttList, assigned by LoadStaffSnapshots before the staff
    /// walker reads it. The same bare or "Parent.Name" matching applies.
    /// </summary>
    private List<string> ignoreStaffAttList;

    /// <summary>
    /// Pairs of player address and player xml bytes
    /// </summary>
    private Dictionary<Address, MemoryStream> FrozenPlayers = new Dictionary<Address, MemoryStream>();

    /// <summary>
    /// Pairs of staff address and staff xml bytes
    /// </summary>
    private Dictionary<Address, MemoryStream> FrozenStaff = new Dictionary<Address, MemoryStream>();

    /// <summary>
    /// Maps a player ID to the full path of its snapshot file. ScanFrozenFiles rebuilds it from the
    /// folder contents, and CreateSnapshot updates it after each new freeze.
    /// </summary>
    private Dictionary<int, string> LegacyPlayerFreezeFiles = new Dictionary<int, string>();

    /// <summary>
    /// Maps a staff ID to its snapshot file path, maintained the same way as
    /// LegacyPlayerFreezeFiles.
    /// </summary>
    private Dictionary<int, string> LegacyStaffFreezeFiles = new Dictionary<int, string>();

    internal FreezeManager()
    {
    }

    /// <summary>
    /// Lazily creates the shared instance and returns the same object on every later call.
    /// </summary>
    internal static FreezeManager GetInstance()
    {
        if (Instance == null)
        {
            Instance = new FreezeManager();
        }

        return Instance;
    }

    public static DateTime LastFreezeTime;

    /// <summary>
    /// Re-evaluated on every access, so each use asks GameSession for the current game rather than
    /// keeping a reference.
    /// </summary>
    private static IGameEntity ReadApi => GameSession.GetGame(true);

    /// <summary>
    /// Captures a staff member's current values as XML, writes them to disk and in memory, and
    /// marks the ID as frozen in Config. The file goes to SettingsFolder/Frozen
    /// Players/{Context.Depth}/{ID}.xml. Each attribute group becomes one child of Attributes,
    /// filled by reflection, so a new property on a group type is picked up without changes here.
    /// </summary>
    private void CreateSnapshot(Staff staff)
    {
        try
        {
            // A second freeze of an address that is already frozen does nothing, so the first
            // snapshot's values are kept until the freeze is removed.
            if (!FrozenStaff.ContainsKey(staff.Address))
            {
                if (!Directory.Exists(Path.Combine(AppPaths.SettingsFolder, "Frozen Players")))
                {
                    Directory.CreateDirectory(Path.Combine(AppPaths.SettingsFolder, "Frozen Players"));
                }

                if (!Directory.Exists(Path.Combine(AppPaths.SettingsFolder, "Frozen Players", $"{staff.Context.Depth}")))
                {
                    Directory.CreateDirectory(Path.Combine(AppPaths.SettingsFolder, "Frozen Players", $"{staff.Context.Depth}"));
                }

                // For example, a staff member with ID 1234 and Context.Depth 2 is written to
                // ".../Frozen Players/2/1234.xml". Freezing the same ID again after an unfreeze
                // overwrites that file.
                string path = Path.Combine(AppPaths.SettingsFolder, "Frozen Players", $"{staff.Context.Depth}", $"{staff.ID}.xml");

                XmlDocument xDoc = new XmlDocument();
                // The document has an rss root with one Staff element below it, which holds
                // General and Attributes. Every stored value sits in a "Value" attribute of an
                // element named after the field, and that is the shape the loaders walk.
                XmlElement root = xDoc.CreateElement("", "rss", "");
                root.SetAttribute("version", "0.91");
                xDoc.AppendChild(root);

                XmlElement channel = xDoc.DocumentElement;
                XmlElement staffEl = xDoc.CreateElement("Staff");

                XmlElement general = xDoc.CreateElement("General"); //General
                XmlElement el1 = xDoc.CreateElement("Name");
                el1.SetAttribute("Value", staff.DisplayedName);
                general.AppendChild(el1);
                el1 = xDoc.CreateElement("UID");
                el1.SetAttribute("Value", staff.ID.ToString());
                general.AppendChild(el1);
                el1 = xDoc.CreateElement("NationID");
                el1.SetAttribute("Value", staff.Nation.ID.ToString());
                general.AppendChild(el1);
                el1 = xDoc.CreateElement("Born");
                // ToShortDateString uses the current culture. The loaders therefore try dd-MM-yyyy
                // first and then a culture parse, so a file written under one culture may not
                // parse under another.
                el1.SetAttribute("Value", staff.Born.ToShortDateString());
                general.AppendChild(el1);
                el1 = xDoc.CreateElement("WorldReputation");
                el1.SetAttribute("Value", staff.WorldReputation.ToString());
                general.AppendChild(el1);
                el1 = xDoc.CreateElement("HomeReputation");
                el1.SetAttribute("Value", staff.HomeReputation.ToString());
                general.AppendChild(el1);
                el1 = xDoc.CreateElement("CurrentReputation");
                el1.SetAttribute("Value", staff.CurrentReputation.ToString());
                general.AppendChild(el1);
                el1 = xDoc.CreateElement("PA");
                el1.SetAttribute("Value", staff.PA.ToString());
                general.AppendChild(el1);
                el1 = xDoc.CreateElement("CA");
                el1.SetAttribute("Value", staff.CA.ToString());
                general.AppendChild(el1);
                staffEl.AppendChild(general);

                XmlElement attributes = xDoc.CreateElement("Attributes");

                //Chairman Attributes
                var chairAttributes = staff.ChairmanAttributes.GetType();
                // The group element is named after the runtime type of the group object, not the
                // Staff property. LoadFromNodeToStaff matches parents by these names, so a group
                // whose type name is not one of the names it checks is saved but never replayed.
                XmlElement childs = xDoc.CreateElement(chairAttributes.Name);
                var chairProperties = chairAttributes.GetProperties();
                for (int i = 0; i < chairProperties.Length; i++)
                {
                    var item = chairProperties[i];
                    // Identity and address properties are left out, so a replay cannot write them
                    // back onto the live object.
                    if (item.Name.Equals("ID")) continue;
                    if (item.Name.Equals("MemoryAddress_Unsigned")) continue;

                    el1 = xDoc.CreateElement(item.Name);
                    // A null property value is stored as an empty string, which fails the later
                    // sbyte parse and so is skipped on replay.
                    el1.SetAttribute("Value", item.GetValue(staff.ChairmanAttributes, null)?.ToString() ?? "");
                    childs.AppendChild(el1);
                }
                attributes.AppendChild(childs);

                //Coaching Attributes
                var coachAttributes = staff.CoachingAttributes.GetType();
                childs = xDoc.CreateElement(coachAttributes.Name);
                var coachProperties = coachAttributes.GetProperties();
                for (int i = 0; i < coachProperties.Length; i++)
                {
                    var item = coachProperties[i];
                    if (item.Name.Equals("ID")) continue;
                    if (item.Name.Equals("MemoryAddress_Unsigned")) continue;

                    el1 = xDoc.CreateElement(item.Name);
                    el1.SetAttribute("Value", item.GetValue(staff.CoachingAttributes, null)?.ToString() ?? "");
                    childs.AppendChild(el1);
                }
                attributes.AppendChild(childs);

                //NonTacticalAttributes
                var nonTacticalAttributes = staff.NonTacticalAttributes.GetType();
                childs = xDoc.CreateElement(nonTacticalAttributes.Name);
                var nonTacProperties = nonTacticalAttributes.GetProperties();
                for (int i = 0; i < nonTacProperties.Length; i++)
                {
                    var item = nonTacProperties[i];
                    if (item.Name.Equals("ID")) continue;
                    if (item.Name.Equals("MemoryAddress_Unsigned")) continue;

                    el1 = xDoc.CreateElement(item.Name);
                    el1.SetAttribute("Value", item.GetValue(staff.NonTacticalAttributes, null)?.ToString() ?? "");
                    childs.AppendChild(el1);
                }
                attributes.AppendChild(childs);

                //Roles Attributes
                var rolesAttributes = staff.RolesAttributes.GetType();
                childs = xDoc.CreateElement(rolesAttributes.Name);
                var rolesProperties = rolesAttributes.GetProperties();
                for (int i = 0, m = rolesProperties.Length; i < m; i++)
                {
                    var item = rolesProperties[i];
                    if (item.Name.Equals("ID")) continue;
                    if (item.Name.Equals("MemoryAddress_Unsigned")) continue;

                    el1 = xDoc.CreateElement(item.Name);
                    el1.SetAttribute("Value", item.GetValue(staff.RolesAttributes, null)?.ToString() ?? "");
                    childs.AppendChild(el1);
                }
                attributes.AppendChild(childs);

                //Staff Mental Attributes
                var staffMentalAttributes = staff.StaffMentalAttributes.GetType();
                childs = xDoc.CreateElement(staffMentalAttributes.Name);
                var staffMentalProperties = staffMentalAttributes.GetProperties();
                for (int i = 0, m = staffMentalProperties.Length; i < m; i++)
                {
                    var item = staffMentalProperties[i];
                    if (item.Name.Equals("ID")) continue;
                    if (item.Name.Equals("MemoryAddress_Unsigned")) continue;

                    el1 = xDoc.CreateElement(item.Name);
                    el1.SetAttribute("Value", item.GetValue(staff.StaffMentalAttributes, null)?.ToString() ?? "");
                    childs.AppendChild(el1);
                }
                attributes.AppendChild(childs);

                //Tactical Attributes
                var tacticalAttributes = staff.TacticalAttributes.GetType();
                // LoadFromNodeToStaff looks for a parent named "CoachTacticalAttributes" and maps
                // it to the TacticalAttributes property, so the type behind TacticalAttributes
                // must keep that name for tactical values to replay.
                childs = xDoc.CreateElement(tacticalAttributes.Name);
                var tacticalProperties = tacticalAttributes.GetProperties();
                for (int i = 0, m = tacticalProperties.Length; i < m; i++)
                {
                    var item = tacticalProperties[i];
                    if (item.Name.Equals("ID")) continue;
                    if (item.Name.Equals("MemoryAddress_Unsigned")) continue;

                    el1 = xDoc.CreateElement(item.Name);
                    el1.SetAttribute("Value", item.GetValue(staff.TacticalAttributes, null)?.ToString() ?? "");
                    childs.AppendChild(el1);
                }
                attributes.AppendChild(childs);

                //Scouting Attributes
                var scoutingAttributes = staff.ScoutingAttributes.GetType();
                childs = xDoc.CreateElement(scoutingAttributes.Name);
                var scoutingProperties = scoutingAttributes.GetProperties();
                for (int i = 0, m = scoutingProperties.Length; i < m; i++)
                {
                    var item = scoutingProperties[i];
                    if (item.Name.Equals("ID")) continue;
                    if (item.Name.Equals("MemoryAddress_Unsigned")) continue;

                    el1 = xDoc.CreateElement(item.Name);
                    el1.SetAttribute("Value", item.GetValue(staff.ScoutingAttributes, null)?.ToString() ?? "");
                    childs.AppendChild(el1);
                }
                attributes.AppendChild(childs);

                //Personality Attributes
                var personalityAttributes = staff.PersonalityAttributes.GetType();
                childs = xDoc.CreateElement(personalityAttributes.Name);
                var personalityAtt = personalityAttributes.GetProperties();
                for (int i = 0, m = personalityAtt.Length; i < m; i++)
                {
                    var item = personalityAtt[i];
                    if (item.Name.Equals("ID")) continue;
                    if (item.Name.Equals("MemoryAddress_Unsigned")) continue;

                    el1 = xDoc.CreateElement(item.Name);
                    el1.SetAttribute("Value", item.GetValue(staff.PersonalityAttributes, null)?.ToString() ?? "");
                    childs.AppendChild(el1);
                }
                attributes.AppendChild(childs);

                staffEl.AppendChild(attributes);
                channel.AppendChild(staffEl);

                // The document is saved twice: once to disk for later sessions, and once into a
                // MemoryStream that the replay uses. After Save the stream position is at its end,
                // which is why the loaders reset Position to 0 before reading.
                xDoc.Save(path);
                MemoryStream stream = new MemoryStream();
                xDoc.Save(stream);
                FrozenStaff.Add(staff.Address, stream);

                // Remove followed by Add replaces any earlier path for this ID. Add alone would
                // throw if the ID were already mapped.
                if (LegacyStaffFreezeFiles.ContainsKey(staff.ID))
                {
                    LegacyStaffFreezeFiles.Remove(staff.ID);
                }

                LegacyStaffFreezeFiles.Add(staff.ID, path);

                // The ID is added and config.xml rewritten only when it is not listed yet, so
                // repeated freezes of the same ID do not grow the list or write the file again.
                if (this.Config != null &&
                    this.Config.FrozenStaff != null &&
                    !this.Config.FrozenStaff.Contains(staff.ID))
                {
                    this.Config.FrozenStaff.Add(staff.ID);
                    SaveConfig();
                }
            }
        }
        catch (Exception ex)
        {
            // Any failure, including I/O on the folder or a null group object, shows the generic
            // error dialog and is logged. Steps that finished before the failure, such as the file
            // write, are not undone.
            ErrorDialogs.ShowUnexpectedError();
            FrameworkLog.GeneralLogger.Error(ex);
        }
    }

    /// <summary>
    /// Player version of the snapshot. The General section also holds Price (from AskValue), body,
    /// fitness and status fields, and Positions and PPMs sections follow Attributes. Unlike the
    /// staff version, the group loops keep every public property. The loaders drop "ID" by name.
    /// </summary>
    private void CreateSnapshot(Player player)
    {
        try
        {
            if (!FrozenPlayers.ContainsKey(player.Address))
            {
                if (!Directory.Exists(Path.Combine(AppPaths.SettingsFolder, "Frozen Players")))
                {
                    Directory.CreateDirectory(Path.Combine(AppPaths.SettingsFolder, "Frozen Players"));
                }

                if (!Directory.Exists(Path.Combine(AppPaths.SettingsFolder, "Frozen Players", $"{player.Context.Depth}")))
                {
                    Directory.CreateDirectory(Path.Combine(AppPaths.SettingsFolder, "Frozen Players", $"{player.Context.Depth}"));
                }

                string path = Path.Combine(AppPaths.SettingsFolder, "Frozen Players", $"{player.Context.Depth}", $"{player.ID}.xml");

                /* Save Player */
                XmlDocument xDoc = new XmlDocument();
                XmlElement root = xDoc.CreateElement("", "rss", "");
                root.SetAttribute("version", "0.91");
                xDoc.AppendChild(root);

                XmlElement channel = xDoc.DocumentElement;
                XmlElement playerEl = xDoc.CreateElement("Player");

                XmlElement general = xDoc.CreateElement("General"); //General
                XmlElement el1 = xDoc.CreateElement("Name");
                el1.SetAttribute("Value", player.DisplayedName);
                general.AppendChild(el1);
                el1 = xDoc.CreateElement("UID");
                el1.SetAttribute("Value", player.ID.ToString());
                general.AppendChild(el1);
                el1 = xDoc.CreateElement("NationID");
                el1.SetAttribute("Value", player.Nation.ID.ToString());
                general.AppendChild(el1);
                el1 = xDoc.CreateElement("Born");
                el1.SetAttribute("Value", player.Born.ToShortDateString());
                general.AppendChild(el1);
                el1 = xDoc.CreateElement("WorldReputation");
                el1.SetAttribute("Value", player.WorldReputation.ToString());
                general.AppendChild(el1);
                el1 = xDoc.CreateElement("HomeReputation");
                el1.SetAttribute("Value", player.HomeReputation.ToString());
                general.AppendChild(el1);
                el1 = xDoc.CreateElement("CurrentReputation");
                el1.SetAttribute("Value", player.CurrentReputation.ToString());
                general.AppendChild(el1);
                el1 = xDoc.CreateElement("PA");
                el1.SetAttribute("Value", player.PA.ToString());
                general.AppendChild(el1);
                el1 = xDoc.CreateElement("CA");
                el1.SetAttribute("Value", player.CA.ToString());
                general.AppendChild(el1);
                el1 = xDoc.CreateElement("Price");
                el1.SetAttribute("Value", player.AskValue.ToString());
                general.AppendChild(el1);
                el1 = xDoc.CreateElement("Height");
                el1.SetAttribute("Value", player.Height.ToString());
                general.AppendChild(el1);
                el1 = xDoc.CreateElement("Weight");
                el1.SetAttribute("Value", player.Weight.ToString());
                general.AppendChild(el1);
                el1 = xDoc.CreateElement("MatchSharpness");
                el1.SetAttribute("Value", player.MatchSharpness.ToString());
                general.AppendChild(el1);
                el1 = xDoc.CreateElement("Condition");
                el1.SetAttribute("Value", player.Condition.ToString());
                general.AppendChild(el1);
                el1 = xDoc.CreateElement("Morale");
                el1.SetAttribute("Value", player.Morale.ToString());
                general.AppendChild(el1);
                el1 = xDoc.CreateElement("Jadedness");
                el1.SetAttribute("Value", player.Jadedness.ToString());
                general.AppendChild(el1);
                el1 = xDoc.CreateElement("IsInjured");
                el1.SetAttribute("Value", player.IsInjured.ToString());
                general.AppendChild(el1);
                el1 = xDoc.CreateElement("IsBanned");
                el1.SetAttribute("Value", player.IsBanned.ToString());
                general.AppendChild(el1);
                playerEl.AppendChild(general);

                XmlElement attributes = xDoc.CreateElement("Attributes");
                XmlElement childs = null;

                //GK
                var gkType = player.GoalKeeperAttributes.GetType();
                // Each public property of the group's runtime type becomes an element under a
                // parent named after that type. LoadFromNodeToPlayerStaff matches those parent
                // names, so they must stay in step with its branches.
                childs = xDoc.CreateElement(gkType.Name);
                var gkProperties = gkType.GetProperties();
                for (int i = 0; i < gkProperties.Length; i++)
                {
                    var gkatt = gkProperties[i];
                    el1 = xDoc.CreateElement(gkatt.Name);
                    el1.SetAttribute("Value", gkatt.GetValue(player.GoalKeeperAttributes, null)?.ToString() ?? "");
                    childs.AppendChild(el1);
                }
                attributes.AppendChild(childs);

                //Technical Attributes
                var techType = player.TechnicalAttributes.GetType();
                childs = xDoc.CreateElement(techType.Name);
                var techProperties = techType.GetProperties();
                for (int i = 0; i < techProperties.Length; i++)
                {
                    var item = techProperties[i];
                    el1 = xDoc.CreateElement(item.Name);
                    el1.SetAttribute("Value", item.GetValue(player.TechnicalAttributes, null)?.ToString() ?? "");
                    childs.AppendChild(el1);
                }
                attributes.AppendChild(childs);

                //Mental Attributes
                var mentalType = player.MentalAttributes.GetType();
                childs = xDoc.CreateElement(mentalType.Name);
                var mentalProperties = mentalType.GetProperties();
                for (int i = 0; i < mentalProperties.Length; i++)
                {
                    var item = mentalProperties[i];
                    el1 = xDoc.CreateElement(item.Name);
                    el1.SetAttribute("Value", item.GetValue(player.MentalAttributes, null)?.ToString() ?? "");
                    childs.AppendChild(el1);
                }
                attributes.AppendChild(childs);

                //Physical
                var physicalType = player.PhysicalAttributes.GetType();
                childs = xDoc.CreateElement(physicalType.Name);
                var physicalAttributes = physicalType.GetProperties();
                for (int i = 0; i < physicalAttributes.Length; i++)
                {
                    var item = physicalAttributes[i];
                    el1 = xDoc.CreateElement(item.Name);
                    el1.SetAttribute("Value", item.GetValue(player.PhysicalAttributes, null)?.ToString() ?? "");
                    childs.AppendChild(el1);
                }
                attributes.AppendChild(childs);

                //Hidden Attributes
                var hiddenType = player.HiddenAttributes.GetType();
                childs = xDoc.CreateElement(hiddenType.Name);
                var hiddenAttributes = hiddenType.GetProperties();
                for (int i = 0; i < hiddenAttributes.Length; i++)
                {
                    var item = hiddenAttributes[i];
                    el1 = xDoc.CreateElement(item.Name);
                    el1.SetAttribute("Value", item.GetValue(player.HiddenAttributes, null)?.ToString() ?? "");
                    childs.AppendChild(el1);
                }
                attributes.AppendChild(childs);

                //Personality Attributes
                var personalityType = player.PersonalityAttributes.GetType();
                childs = xDoc.CreateElement(personalityType.Name);
                var personalityAtt = personalityType.GetProperties();
                for (int i = 0; i < personalityAtt.Length; i++)
                {
                    var item = personalityAtt[i];
                    el1 = xDoc.CreateElement(item.Name);
                    el1.SetAttribute("Value", item.GetValue(player.PersonalityAttributes, null)?.ToString() ?? "");
                    childs.AppendChild(el1);
                }
                attributes.AppendChild(childs);

                playerEl.AppendChild(attributes);

                //Positions
                XmlElement positionsEl = xDoc.CreateElement("Positions");
                var positionType = player.Positions.GetType();
                var positions = positionType.GetProperties();
                for (int i = 0; i < positions.Length; i++)
                {
                    var item = positions[i];
                    el1 = xDoc.CreateElement(item.Name);
                    el1.SetAttribute("Value", item.GetValue(player.Positions, null)?.ToString() ?? "");
                    positionsEl.AppendChild(el1);
                }
                playerEl.AppendChild(positionsEl);

                //PPMS
                XmlElement ppmEl = xDoc.CreateElement("PPMs");
                // PPMVal keeps the raw PreferedMoves value. The following PPM0..PPM47 elements
                // give the first 48 bits of its bytes, one "1" or "0" each.
                var val = player.PreferedMoves;
                el1 = xDoc.CreateElement("PPMVal");
                el1.SetAttribute("Value", val.ToString());
                ppmEl.AppendChild(el1);

                // BitArray takes bits from the bytes in order, with the least significant bit of
                // the first byte first. On a little-endian machine, a value of 5 gives PPM0="1",
                // PPM1="0", PPM2="1" and "0" for the rest. Reading 48 bits needs GetBytes to
                // return at least six bytes.
                BitArray bitArr = new BitArray(BitConverter.GetBytes(val));
                for (int i = 0; i < 48; i++)
                {
                    el1 = xDoc.CreateElement("PPM" + i);
                    int j = i + 1;
                    if (bitArr[j - 1])
                    {
                        el1.SetAttribute("Value", "1");
                    }
                    else
                    {
                        el1.SetAttribute("Value", "0");
                    }
                    ppmEl.AppendChild(el1);
                }

                playerEl.AppendChild(ppmEl);
                channel.AppendChild(playerEl);

                xDoc.Save(path);
                MemoryStream stream = new MemoryStream();
                xDoc.Save(stream);
                // Same dual save as for staff: the file is for later sessions and the rewound
                // stream is for replay.
                FrozenPlayers.Add(player.Address, stream);

                if (LegacyPlayerFreezeFiles.ContainsKey(player.ID))
                {
                    LegacyPlayerFreezeFiles.Remove(player.ID);
                }

                LegacyPlayerFreezeFiles.Add(player.ID, path);

                if (this.Config != null &&
                    this.Config.FrozenPlayers != null &&
                    !this.Config.FrozenPlayers.Contains(player.ID))
                {
                    this.Config.FrozenPlayers.Add(player.ID);
                    SaveConfig();
                }
            }
        }
        catch (Exception ex)
        {
            ErrorDialogs.ShowUnexpectedError();
            FrameworkLog.GeneralLogger.Error(ex);
        }
    }

    /// <summary>
    /// Replays one stored player document onto a live object. The stream is rewound, parsed, and
    /// each child of the root is walked with the raise-only flag taken from settings. Any error is
    /// logged without a dialog, so a bad snapshot does not stop the caller's loop.
    /// </summary>
    private void LoadFromMemoryStreamToPlayer(MemoryStream o, PlayerStaff player)
    {
        try
        {
            XmlDocument xdocument = new XmlDocument();
            // The stream is shared and stays in the dictionary, and Save left it at its end, so it
            // must be rewound before every load.
            o.Position = 0;
            xdocument.Load(o);

            foreach (XmlNode child in xdocument.DocumentElement.ChildNodes)
            {
                LoadFromNodeToPlayerStaff(child, ref player, AppPaths.Current.FreezeAttributesCanIncrease);
            }
        }
        catch (Exception ex)
        {
            FrameworkLog.GeneralLogger.Error(ex);
        }
    }

    /// <summary>
    /// Replays a stored staff document onto a staff object built for the frozen address. It refuses
    /// a document whose UID does not match the object, and otherwise walks the whole tree. A null
    /// staff does nothing.
    /// </summary>
    private void LoadFromMemoryStreamToStaff(MemoryStream o, Staff staff)
    {
        try
        {
            if (staff != null)
            {
                XmlDocument xdocument = new XmlDocument();
                o.Position = 0;
                xdocument.Load(o);
                XmlElement root = xdocument.DocumentElement;

                // header is the first child of the root, which is the Staff element in files
                // written by CreateSnapshot.
                XmlNode header = root.FirstChild;

                // An XPath starting with // searches the whole document, not only the header, so
                // the first UID anywhere in the file is used.
                XmlNodeList nodes = header.SelectNodes("//UID/@Value");
                if ((nodes != null) && (nodes.Count > 0))
                {
                    if (int.TryParse(nodes[0].Value, out int i))
                    {
                        // If the stored UID parses but differs from the live ID, the object at
                        // this address is not the one that was frozen, and nothing is written. A
                        // missing or unparsable UID lets the replay go ahead.
                        if (i != staff.ID) return;
                    }
                }

                // The settings flag chooses raise-only mode, and a freezeMode attribute on the
                // header forces it on whatever its value. Staff elements written by CreateSnapshot
                // carry no attributes, so only files from elsewhere can take that path.
                bool incrVal = AppPaths.Current.FreezeAttributesCanIncrease;

                if (header != null)
                {
                    if (header.Attributes.Count > 0)
                    {
                        if (header.Attributes.GetNamedItem("freezeMode") != null)
                        {
                            incrVal = true;
                        }
                    }
                }

                // The root's children are the Staff element(s). Recursion inside
                // LoadFromNodeToStaff reaches the leaf elements whose parents name the groups.
                foreach (XmlNode child in root.ChildNodes)
                {
                    LoadFromNodeToStaff(child, ref staff, incrVal);
                }
            }
        }
        catch (Exception ex)
        {
            FrameworkLog.GeneralLogger.Error(ex);
        }
    }

    /// <summary>
    /// Recursive walker that applies one element's stored value and then descends into its
    /// children. The element's own name (after TranslateName) is the field and its attribute's text
    /// is the value, so structural elements like Player or Attributes match no branch and only
    /// recurse. General fields are parsed to their own types here. Values under a known group
    /// element are applied through reflection as sbyte. With incrementValues, numeric fields use
    /// the raise-only rule.
    /// </summary>
    private void LoadFromNodeToPlayerStaff(XmlNode node, ref PlayerStaff p, bool incrementValues)
    {
        PropertyInfo propInfo = null;
        object subObj = null;

        if (node.Attributes != null)
        {
            IEnumerator ienum = node.Attributes.GetEnumerator();
            while (ienum.MoveNext())
            {
                XmlAttribute att = (XmlAttribute)ienum.Current;

                // The name comes from the node, not the attribute, so every attribute on a leaf,
                // normally just "Value", is applied to the same field.
                string attName = PlayerFileIO.TranslateName(node.Name);

                try
                {
                    // The element is skipped when its name or "Parent.Name" is in the ignore list,
                    // or when it is "ID". Root-level nodes without a parent are skipped too.
                    if ((node.ParentNode != null) &&
                        !ignorePlayerAttList.Contains(attName, StringComparer.OrdinalIgnoreCase) &&
                        !ignorePlayerAttList.Contains(node.ParentNode.Name + "." + attName, StringComparer.OrdinalIgnoreCase) &&
                        (!attName.Equals("ID")))
                    {
                        string parentName = node.ParentNode.Name;

                        // Looked up by the parent element's name, so it is non-null only when the
                        // player type has a property named after the group. Both propInfo and
                        // subObj are reset for each attribute, so nothing leaks over from the
                        // previous element.
                        propInfo = p.GetType().GetProperty(parentName);
                        subObj = null;

                        // Parent names are compared ignoring case. A parent that matches none of
                        // these, such as Positions, PPMs or Attributes, leaves subObj null, so the
                        // group block below does nothing for it.
                        if (parentName.Equals("GoalKeeperAttributes", StringComparison.InvariantCultureIgnoreCase))
                        {
                            subObj = p.GoalKeeperAttributes;
                        }
                        else if (parentName.Equals("TechnicalAttributes", StringComparison.InvariantCultureIgnoreCase))
                        {
                            subObj = p.TechnicalAttributes;
                        }
                        else if (parentName.Equals("MentalAttributes", StringComparison.InvariantCultureIgnoreCase))
                        {
                            subObj = p.MentalAttributes;
                        }
                        else if (parentName.Equals("PhysicalAttributes", StringComparison.InvariantCultureIgnoreCase))
                        {
                            subObj = p.PhysicalAttributes;
                        }
                        else if (parentName.Equals("HiddenAttributes", StringComparison.InvariantCultureIgnoreCase))
                        {
                            subObj = p.HiddenAttributes;
                        }
                        else if (parentName.Equals("PersonalityAttributes", StringComparison.InvariantCultureIgnoreCase))
                        {
                            subObj = p.PersonalityAttributes;
                        }
                        else if (parentName.Equals("General", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // General fields are set directly. For a General element subObj stays
                            // null, so the reflective group block after this chain is skipped.
                            if (attName.Equals("NationID", StringComparison.InvariantCultureIgnoreCase))
                            {
                                int id;
                                if (int.TryParse(att.Value, out id))
                                {
                                    p.Nation = ReadApi.Nations.Find(a => a.ID == id);
                                }
                            }
                            else if (attName.Equals("Born", StringComparison.InvariantCultureIgnoreCase))
                            {
                                DateTime res;
                                // The dd-MM-yyyy form and the current culture's short date, as
                                // written above, are parsed. Any other text leaves the live date
                                // unchanged.
                                if (DateTime.TryParseExact(att.Value, "dd-MM-yyyy", null, DateTimeStyles.None, out res) || DateTime.TryParse(att.Value, out res)) p.Born = res;
                            }
                            else if (attName.Equals("IntCaps", StringComparison.InvariantCultureIgnoreCase))
                            {
                                byte val;
                                if (byte.TryParse(att.Value, out val))
                                {
                                    var thisP_val = p.IntCaps;

                                    // Raise-only rule: with incrementValues the stored value is
                                    // applied only when the live value is lower. Live 3 and stored
                                    // 5 gives 5; live 7 and stored 5 keeps 7. Without the flag the
                                    // stored value always overwrites. A value that does not parse
                                    // as a byte, such as "300", leaves the field untouched.
                                    if (incrementValues)
                                    {
                                        if (thisP_val < val)
                                        {
                                            p.IntCaps = val;
                                        }
                                    }
                                    else
                                    {
                                        p.IntCaps = val;
                                    }
                                }
                            }
                            else if (attName.Equals("IntGoals", StringComparison.InvariantCultureIgnoreCase))
                            {
                                byte val;
                                if (byte.TryParse(att.Value, out val))
                                {
                                    var thisP_val = p.IntGoals;

                                    if (incrementValues)
                                    {
                                        if (thisP_val < val)
                                        {
                                            p.IntGoals = val;
                                        }
                                    }
                                    else
                                    {
                                        p.IntGoals = val;
                                    }
                                }
                            }
                            else if (attName.Equals("U21Caps", StringComparison.InvariantCultureIgnoreCase))
                            {
                                byte val;
                                if (byte.TryParse(att.Value, out val))
                                {
                                    var thisP_val = p.U21Caps;

                                    if (incrementValues)
                                    {
                                        if (thisP_val < val)
                                        {
                                            p.U21Caps = val;
                                        }
                                    }
                                    else
                                    {
                                        p.U21Caps = val;
                                    }
                                }
                            }
                            else if (attName.Equals("U21Goals", StringComparison.InvariantCultureIgnoreCase))
                            {
                                byte val;
                                if (byte.TryParse(att.Value, out val))
                                {
                                    var thisP_val = p.U21Goals;

                                    if (incrementValues)
                                    {
                                        if (thisP_val < val)
                                        {
                                            p.U21Goals = val;
                                        }
                                    }
                                    else
                                    {
                                        p.U21Goals = val;
                                    }
                                }
                            }
                            else if (attName.Equals("WorldRep", StringComparison.InvariantCultureIgnoreCase) ||
                                     attName.Equals("WorldReputation", StringComparison.InvariantCultureIgnoreCase))
                            {
                                short val;
                                if (short.TryParse(att.Value, out val))
                                {
                                    var thisP_val = p.WorldReputation;

                                    if (incrementValues)
                                    {
                                        if (thisP_val < val)
                                        {
                                            p.WorldReputation = val;
                                        }
                                    }
                                    else
                                    {
                                        p.WorldReputation = val;
                                    }
                                }
                            }
                            else if (attName.Equals("HomeRep", StringComparison.InvariantCultureIgnoreCase) ||
                                     attName.Equals("HomeReputation", StringComparison.InvariantCultureIgnoreCase))
                            {
                                short val;
                                if (short.TryParse(att.Value, out val))
                                {
                                    var thisP_val = p.HomeReputation;

                                    if (incrementValues)
                                    {
                                        if (thisP_val < val)
                                        {
                                            p.HomeReputation = val;
                                        }
                                    }
                                    else
                                    {
                                        p.HomeReputation = val;
                                    }
                                }
                            }
                            else if (attName.Equals("CurrentRep", StringComparison.InvariantCultureIgnoreCase) ||
                                     attName.Equals("CurrentReputation", StringComparison.InvariantCultureIgnoreCase))
                            {
                                short val;
                                if (short.TryParse(att.Value, out val))
                                {
                                    var thisP_val = p.CurrentReputation;

                                    if (incrementValues)
                                    {
                                        if (thisP_val < val)
                                        {
                                            p.CurrentReputation = val;
                                        }
                                    }
                                    else
                                    {
                                        p.CurrentReputation = val;
                                    }
                                }
                            }
                            else if (attName.Equals("CA", StringComparison.InvariantCultureIgnoreCase))
                            {
                                short val;
                                if (short.TryParse(att.Value, out val))
                                {
                                    var thisP_val = p.CA;

                                    if (incrementValues)
                                    {
                                        if (thisP_val < val)
                                        {
                                            p.CA = val;
                                        }
                                    }
                                    else
                                    {
                                        p.CA = val;
                                    }
                                }
                            }
                            else if (attName.Equals("PA", StringComparison.InvariantCultureIgnoreCase))
                            {
                                short val;
                                if (short.TryParse(att.Value, out val))
                                {
                                    var thisP_val = p.PA;

                                    if (incrementValues)
                                    {
                                        if (thisP_val < val)
                                        {
                                            p.PA = val;
                                        }
                                    }
                                    else
                                    {
                                        p.PA = val;
                                    }
                                }
                            }
                            else if (attName.Equals("Height", StringComparison.InvariantCultureIgnoreCase))
                            {
                                byte val;
                                if (byte.TryParse(att.Value, out val))
                                {
                                    // Height, Weight, MatchSharpness, Condition, Morale, Jadedness
                                    // and the two flags ignore incrementValues and are always
                                    // overwritten when they parse.
                                    p.Height = val;
                                }
                            }
                            else if (attName.Equals("Weight", StringComparison.InvariantCultureIgnoreCase))
                            {
                                byte val;
                                if (byte.TryParse(att.Value, out val))
                                {
                                    p.Weight = val;
                                }
                            }
                            else if (attName.Equals("MatchSharpness", StringComparison.InvariantCultureIgnoreCase))
                            {
                                short val;
                                if (short.TryParse(att.Value, out val))
                                {
                                    p.MatchSharpness = val;
                                }
                            }
                            else if (attName.Equals("Condition", StringComparison.InvariantCultureIgnoreCase))
                            {
                                short val;
                                if (short.TryParse(att.Value, out val))
                                {
                                    p.Condition = val;
                                }
                            }
                            else if (attName.Equals("Morale", StringComparison.InvariantCultureIgnoreCase))
                            {
                                byte val;
                                if (byte.TryParse(att.Value, out val))
                                {
                                    p.Morale = val;
                                }
                            }
                            else if (attName.Equals("Jadedness", StringComparison.InvariantCultureIgnoreCase))
                            {
                                short val;
                                if (short.TryParse(att.Value, out val))
                                {
                                    p.Jadedness = val;
                                }
                            }
                            else if (attName.Equals("IsInjured", StringComparison.InvariantCultureIgnoreCase))
                            {
                                bool val;
                                if (bool.TryParse(att.Value, out val))
                                {
                                    p.IsInjured = val;
                                }
                            }
                            else if (attName.Equals("IsBanned", StringComparison.InvariantCultureIgnoreCase))
                            {
                                bool val;
                                if (bool.TryParse(att.Value, out val))
                                {
                                    p.IsBanned = val;
                                }
                            }
                        }

                        // Group values are set on the group object itself, which the player
                        // property returned, through the setter that the group's declared type
                        // exposes for attName.
                        if (propInfo != null)
                        {
                            if (subObj != null)
                            {
                                if (!attName.Equals("ID"))
                                {
                                    // Only text that fits an sbyte (-128..127) is applied. "15" is
                                    // applied, while "200" or an empty string is skipped.
                                    if (sbyte.TryParse(att.Value, out sbyte l))
                                    {
                                        // The live value is read through the same property and
                                        // cast to sbyte. A property of another type makes the cast
                                        // throw, which is logged for this attribute alone.
                                        sbyte m = (sbyte)propInfo.PropertyType.GetProperty(attName).GetValue(subObj, null);
                                        if (incrementValues)
                                        {
                                            // continue moves on to the next attribute when the
                                            // live value is already at or above the stored one.
                                            // For example, live 16 and stored 15 is left as it is.
                                            if (m >= l) continue;
                                            propInfo.PropertyType.GetProperty(attName).SetValue(subObj, l, null);
                                        }
                                        else
                                            propInfo.PropertyType.GetProperty(attName).SetValue(subObj, l, null);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are caught per attribute, so one bad property, such as a name the
                    // group type lacks, does not stop the rest of the document.
                    FrameworkLog.GeneralLogger.Error(ex);
                }
            }//end while
        }

        // Depth-first descent. Leaf elements are reached through their group or General parent,
        // and that parent's name drives the dispatch above.
        if (node.HasChildNodes)
        {
            IEnumerator ienum = node.ChildNodes.GetEnumerator();
            while (ienum.MoveNext())
            {
                XmlNode nodes = (XmlNode)ienum.Current;
                LoadFromNodeToPlayerStaff(nodes, ref p, incrementValues);
            }
        }
    }

    /// <summary>
    /// Staff counterpart of LoadFromNodeToPlayerStaff. Element names are used as they are, without
    /// translation. The group names are the staff ones, and the General section handles only
    /// nation, birth date, reputations, CA and PA. Group values follow the same sbyte and
    /// raise-only rules.
    /// </summary>
    private void LoadFromNodeToStaff(XmlNode node, ref Staff staff, bool incrementValues)
    {
        PropertyInfo propInfo = null;
        object subObj = null;
        var attributes = node.Attributes;

        if (attributes != null)
        {
            IEnumerator ienum = node.Attributes.GetEnumerator();

            while (ienum.MoveNext())
            {
                XmlAttribute att = (XmlAttribute)ienum.Current;

                // Root-level nodes have no parent group to dispatch on and are skipped.
                if (node.ParentNode == null) continue;

                string attName = node.Name;

                try
                {
                    // Unlike the player walker, "ID" is not excluded here. It is rejected only
                    // inside the group block, and any other branch it reaches does nothing.
                    if (!ignoreStaffAttList.Contains(attName, StringComparer.OrdinalIgnoreCase) &&
                        !ignoreStaffAttList.Contains(node.ParentNode.Name + "." + attName, StringComparer.OrdinalIgnoreCase))
                    {
                        string parentName = node.ParentNode.Name;

                        propInfo = staff.GetType().GetProperty(parentName);
                        subObj = null;

                        if (parentName.Equals("ChairmanAttributes", StringComparison.InvariantCultureIgnoreCase))
                        {
                            subObj = staff.ChairmanAttributes;
                        }
                        else if (parentName.Equals("CoachingAttributes", StringComparison.InvariantCultureIgnoreCase))
                        {
                            subObj = staff.CoachingAttributes;
                        }
                        else if (parentName.Equals("NonTacticalAttributes", StringComparison.InvariantCultureIgnoreCase))
                        {
                            subObj = staff.NonTacticalAttributes;
                        }
                        else if (parentName.Equals("RolesAttributes", StringComparison.InvariantCultureIgnoreCase))
                        {
                            subObj = staff.RolesAttributes;
                        }
                        else if (parentName.Equals("StaffMentalAttributes", StringComparison.InvariantCultureIgnoreCase))
                        {
                            subObj = staff.StaffMentalAttributes;
                        }
                        else if (parentName.Equals("ScoutingAttributes", StringComparison.InvariantCultureIgnoreCase))
                        {
                            subObj = staff.ScoutingAttributes;
                        }
                        else if (parentName.Equals("CoachTacticalAttributes", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // Snapshots name this group after its type, CoachTacticalAttributes,
                            // while the staff property is TacticalAttributes, so the property is
                            // looked up under the latter. Without this, the lookup by parent name
                            // would return null and tactical values would never be applied.
                            propInfo = staff.GetType().GetProperty("TacticalAttributes");
                            subObj = staff.TacticalAttributes;
                        }
                        else if (parentName.Equals("PersonalityAttributes", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // Set explicitly, although the parent name already equals the property
                            // name.
                            propInfo = staff.GetType().GetProperty("PersonalityAttributes");
                            subObj = staff.PersonalityAttributes;
                        }
                        else if (parentName.Equals("General", StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (attName.Equals("NationID", StringComparison.InvariantCultureIgnoreCase))
                            {
                                int id;

                                if (int.TryParse(att.Value, out id))
                                {
                                    staff.Nation = ReadApi.Nations.Find(a => a.ID == id);
                                }
                            }
                            else if (attName.Equals("Born", StringComparison.InvariantCultureIgnoreCase))
                            {
                                DateTime res;
                                // Same rule as for players: dd-MM-yyyy or the culture's short date
                                // is accepted, and anything else leaves Born unchanged.
                                if (DateTime.TryParseExact(att.Value, "dd-MM-yyyy", null, DateTimeStyles.None, out res) || DateTime.TryParse(att.Value, out res))
                                {
                                    staff.Born = res;
                                }
                            }
                            else if (attName.Equals("WorldReputation", StringComparison.InvariantCultureIgnoreCase) ||
                                     attName.Equals("WorldRep", StringComparison.InvariantCultureIgnoreCase))
                            {
                                short val;

                                if (short.TryParse(att.Value, out val))
                                {
                                    // The live reputation is read as a short so the comparison
                                    // with the parsed short matches the player walker. For
                                    // example, live 4000 and stored 4500 in raise-only mode sets
                                    // 4500.
                                    var thisP_val = (short)staff.WorldReputation;

                                    if (incrementValues)
                                    {
                                        if (thisP_val < val)
                                        {
                                            staff.WorldReputation = val;
                                        }
                                    }
                                    else
                                    {
                                        staff.WorldReputation = val;
                                    }
                                }
                            }
                            else if (attName.Equals("HomeReputation", StringComparison.InvariantCultureIgnoreCase) ||
                                     attName.Equals("HomeRep", StringComparison.InvariantCultureIgnoreCase))
                            {
                                short val;

                                if (short.TryParse(att.Value, out val))
                                {
                                    var thisP_val = (short)staff.HomeReputation;

                                    if (incrementValues)
                                    {
                                        if (thisP_val < val)
                                        {
                                            staff.HomeReputation = val;
                                        }
                                    }
                                    else
                                    {
                                        staff.HomeReputation = val;
                                    }
                                }
                            }
                            else if (attName.Equals("CurrentReputation", StringComparison.InvariantCultureIgnoreCase) ||
                                     attName.Equals("CurrentRep", StringComparison.InvariantCultureIgnoreCase))
                            {
                                short val;

                                if (short.TryParse(att.Value, out val))
                                {
                                    var thisP_val = (short)staff.CurrentReputation;

                                    if (incrementValues)
                                    {
                                        if (thisP_val < val)
                                        {
                                            staff.CurrentReputation = val;
                                        }
                                    }
                                    else
                                    {
                                        staff.CurrentReputation = val;
                                    }
                                }
                            }
                            else if (attName.Equals("CA", StringComparison.InvariantCultureIgnoreCase))
                            {
                                short val;

                                if (short.TryParse(att.Value, out val))
                                {
                                    var thisP_val = (short)staff.CA;

                                    if (incrementValues)
                                    {
                                        if (thisP_val < val)
                                        {
                                            staff.CA = val;
                                        }
                                    }
                                    else
                                    {
                                        staff.CA = val;
                                    }
                                }
                            }
                            else if (attName.Equals("PA", StringComparison.InvariantCultureIgnoreCase))
                            {
                                short val;

                                if (short.TryParse(att.Value, out val))
                                {
                                    var thisP_val = (short)staff.PA;

                                    if (incrementValues)
                                    {
                                        if (thisP_val < val)
                                        {
                                            staff.PA = val;
                                        }
                                    }
                                    else
                                    {
                                        staff.PA = val;
                                    }
                                }
                            }
                        }

                        if (propInfo != null)
                        {
                            if (subObj != null)
                            {
                                if (!attName.Equals("ID"))
                                {
                                    if (sbyte.TryParse(att.Value, out sbyte l))
                                    {
                                        // A group object whose Address is at or below
                                        // Address.MinValue is left untouched, and its getter is
                                        // never called.
                                        if (subObj is BaseObject baseObject && baseObject.Address <= Address.MinValue) continue;

                                        sbyte m = (sbyte)propInfo.PropertyType.GetProperty(attName).GetValue(subObj, null);
                                        if (incrementValues)
                                        {
                                            if (m >= l) continue;
                                            propInfo.PropertyType.GetProperty(attName).SetValue(subObj, l, null);
                                        }
                                        else
                                            propInfo.PropertyType.GetProperty(attName).SetValue(subObj, l, null);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    FrameworkLog.GeneralLogger.Error(ex);
                }
            }//end while
        }

        if (node.HasChildNodes)
        {
            IEnumerator ienum = node.ChildNodes.GetEnumerator();
            while (ienum.MoveNext())
            {
                XmlNode nodes = (XmlNode)ienum.Current;
                LoadFromNodeToStaff(nodes, ref staff, incrementValues);
            }
        }
    }

    /// <summary>
    /// Player-typed version of the walker, with the same dispatch, parsing and raise-only rules as
    /// LoadFromNodeToPlayerStaff. The filters are written as early continues inside the try.
    /// </summary>
    private void LoadFromNodeToPlayer(XmlNode node, ref Player player, bool incrementValues)
    {
        PropertyInfo propInfo = null;
        object subObj = null;

        if (node.Attributes != null)
        {
            IEnumerator ienum = node.Attributes.GetEnumerator();
            while (ienum.MoveNext())
            {
                XmlAttribute att = (XmlAttribute)ienum.Current;

                try
                {
                    // Inside the try, continue still moves on to the next attribute. The catch
                    // only sees exceptions.
                    if (node.ParentNode == null) continue;

                    string attName = PlayerFileIO.TranslateName(node.Name);

                    if (ignorePlayerAttList.Contains(attName, StringComparer.OrdinalIgnoreCase) ||
                        ignorePlayerAttList.Contains(node.ParentNode.Name + "." + attName, StringComparer.OrdinalIgnoreCase) ||
                        attName.Equals("ID"))
                    {
                        continue;
                    }

                    string parentName = node.ParentNode.Name;

                    propInfo = player.GetType().GetProperty(parentName);
                    subObj = null;

                    if (parentName.Equals("GoalKeeperAttributes", StringComparison.InvariantCultureIgnoreCase))
                    {
                        subObj = player.GoalKeeperAttributes;
                    }
                    else if (parentName.Equals("TechnicalAttributes", StringComparison.InvariantCultureIgnoreCase))
                    {
                        subObj = player.TechnicalAttributes;
                    }
                    else if (parentName.Equals("MentalAttributes", StringComparison.InvariantCultureIgnoreCase))
                    {
                        subObj = player.MentalAttributes;
                    }
                    else if (parentName.Equals("PhysicalAttributes", StringComparison.InvariantCultureIgnoreCase))
                    {
                        subObj = player.PhysicalAttributes;
                    }
                    else if (parentName.Equals("HiddenAttributes", StringComparison.InvariantCultureIgnoreCase))
                    {
                        subObj = player.HiddenAttributes;
                    }
                    else if (parentName.Equals("PersonalityAttributes", StringComparison.InvariantCultureIgnoreCase))
                    {
                        subObj = player.PersonalityAttributes;
                    }
                    else if (parentName.Equals("General", StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (attName.Equals("NationID", StringComparison.InvariantCultureIgnoreCase))
                        {
                            int id;
                            if (int.TryParse(att.Value, out id))
                            {
                                player.Nation = ReadApi.Nations.Find(a => a.ID == id);
                            }
                        }
                        else if (attName.Equals("Born", StringComparison.InvariantCultureIgnoreCase))
                        {
                            DateTime res;
                            if (DateTime.TryParseExact(att.Value, "dd-MM-yyyy", null, DateTimeStyles.None, out res) || DateTime.TryParse(att.Value, out res)) player.Born = res;
                        }
                        else if (attName.Equals("IntCaps", StringComparison.InvariantCultureIgnoreCase))
                        {
                            byte val;
                            if (byte.TryParse(att.Value, out val))
                            {
                                var thisP_val = player.IntCaps;

                                if (incrementValues)
                                {
                                    if (thisP_val < val)
                                    {
                                        player.IntCaps = val;
                                    }
                                }
                                else
                                {
                                    player.IntCaps = val;
                                }
                            }
                        }
                        else if (attName.Equals("IntGoals", StringComparison.InvariantCultureIgnoreCase))
                        {
                            byte val;
                            if (byte.TryParse(att.Value, out val))
                            {
                                var thisP_val = player.IntGoals;

                                if (incrementValues)
                                {
                                    if (thisP_val < val)
                                    {
                                        player.IntGoals = val;
                                    }
                                }
                                else
                                {
                                    player.IntGoals = val;
                                }
                            }
                        }
                        else if (attName.Equals("U21Caps", StringComparison.InvariantCultureIgnoreCase))
                        {
                            byte val;
                            if (byte.TryParse(att.Value, out val))
                            {
                                var thisP_val = player.U21Caps;

                                if (incrementValues)
                                {
                                    if (thisP_val < val)
                                    {
                                        player.U21Caps = val;
                                    }
                                }
                                else
                                {
                                    player.U21Caps = val;
                                }
                            }
                        }
                        else if (attName.Equals("U21Goals", StringComparison.InvariantCultureIgnoreCase))
                        {
                            byte val;
                            if (byte.TryParse(att.Value, out val))
                            {
                                var thisP_val = player.U21Goals;

                                if (incrementValues)
                                {
                                    if (thisP_val < val)
                                    {
                                        player.U21Goals = val;
                                    }
                                }
                                else
                                {
                                    player.U21Goals = val;
                                }
                            }
                        }
                        else if (attName.Equals("WorldRep", StringComparison.InvariantCultureIgnoreCase) ||
                                 attName.Equals("WorldReputation", StringComparison.InvariantCultureIgnoreCase))
                        {
                            short val;
                            if (short.TryParse(att.Value, out val))
                            {
                                var thisP_val = player.WorldReputation;

                                if (incrementValues)
                                {
                                    if (thisP_val < val)
                                    {
                                        player.WorldReputation = val;
                                    }
                                }
                                else
                                {
                                    player.WorldReputation = val;
                                }
                            }
                        }
                        else if (attName.Equals("HomeRep", StringComparison.InvariantCultureIgnoreCase) ||
                                 attName.Equals("HomeReputation", StringComparison.InvariantCultureIgnoreCase))
                        {
                            short val;
                            if (short.TryParse(att.Value, out val))
                            {
                                var thisP_val = player.HomeReputation;

                                if (incrementValues)
                                {
                                    if (thisP_val < val)
                                    {
                                        player.HomeReputation = val;
                                    }
                                }
                                else
                                {
                                    player.HomeReputation = val;
                                }
                            }
                        }
                        else if (attName.Equals("CurrentRep", StringComparison.InvariantCultureIgnoreCase) ||
                                 attName.Equals("CurrentReputation", StringComparison.InvariantCultureIgnoreCase))
                        {
                            short val;
                            if (short.TryParse(att.Value, out val))
                            {
                                var thisP_val = player.CurrentReputation;

                                if (incrementValues)
                                {
                                    if (thisP_val < val)
                                    {
                                        player.CurrentReputation = val;
                                    }
                                }
                                else
                                {
                                    player.CurrentReputation = val;
                                }
                            }
                        }
                        else if (attName.Equals("CA", StringComparison.InvariantCultureIgnoreCase))
                        {
                            short val;
                            if (short.TryParse(att.Value, out val))
                            {
                                var thisP_val = player.CA;

                                if (incrementValues)
                                {
                                    if (thisP_val < val)
                                    {
                                        player.CA = val;
                                    }
                                }
                                else
                                {
                                    player.CA = val;
                                }
                            }
                        }
                        else if (attName.Equals("PA", StringComparison.InvariantCultureIgnoreCase))
                        {
                            short val;
                            if (short.TryParse(att.Value, out val))
                            {
                                var thisP_val = player.PA;

                                if (incrementValues)
                                {
                                    if (thisP_val < val)
                                    {
                                        player.PA = val;
                                    }
                                }
                                else
                                {
                                    player.PA = val;
                                }
                            }
                        }
                        else if (attName.Equals("Height", StringComparison.InvariantCultureIgnoreCase))
                        {
                            byte val;
                            if (byte.TryParse(att.Value, out val))
                            {
                                player.Height = val;
                            }
                        }
                        else if (attName.Equals("Weight", StringComparison.InvariantCultureIgnoreCase))
                        {
                            byte val;
                            if (byte.TryParse(att.Value, out val))
                            {
                                player.Weight = val;
                            }
                        }
                        else if (attName.Equals("MatchSharpness", StringComparison.InvariantCultureIgnoreCase))
                        {
                            short val;
                            if (short.TryParse(att.Value, out val))
                            {
                                player.MatchSharpness = val;
                            }
                        }
                        else if (attName.Equals("Condition", StringComparison.InvariantCultureIgnoreCase))
                        {
                            short val;
                            if (short.TryParse(att.Value, out val))
                            {
                                player.Condition = val;
                            }
                        }
                        else if (attName.Equals("Morale", StringComparison.InvariantCultureIgnoreCase))
                        {
                            byte val;
                            if (byte.TryParse(att.Value, out val))
                            {
                                player.Morale = val;
                            }
                        }
                        else if (attName.Equals("Jadedness", StringComparison.InvariantCultureIgnoreCase))
                        {
                            short val;
                            if (short.TryParse(att.Value, out val))
                            {
                                player.Jadedness = val;
                            }
                        }
                        else if (attName.Equals("IsInjured", StringComparison.InvariantCultureIgnoreCase))
                        {
                            bool val;
                            if (bool.TryParse(att.Value, out val))
                            {
                                player.IsInjured = val;
                            }
                        }
                        else if (attName.Equals("IsBanned", StringComparison.InvariantCultureIgnoreCase))
                        {
                            bool val;
                            if (bool.TryParse(att.Value, out val))
                            {
                                player.IsBanned = val;
                            }
                        }
                    }

                    // Same sbyte rule as the other walkers. propInfo and subObj are both set only
                    // under a recognised group parent.
                    if (propInfo != null && subObj != null && !attName.Equals("ID"))
                    {
                        if (sbyte.TryParse(att.Value, out sbyte l))
                        {
                            sbyte m = (sbyte)propInfo.PropertyType.GetProperty(attName).GetValue(subObj, null);
                            if (incrementValues)
                            {
                                if (m >= l) continue;
                                propInfo.PropertyType.GetProperty(attName).SetValue(subObj, l, null);
                            }
                            else
                                propInfo.PropertyType.GetProperty(attName).SetValue(subObj, l, null);
                        }
                    }
                }
                catch (Exception ex)
                {
                    FrameworkLog.GeneralLogger.Error(ex);
                }
            }//end while
        }

        if (node.HasChildNodes)
        {
            IEnumerator ienum = node.ChildNodes.GetEnumerator();
            while (ienum.MoveNext())
            {
                XmlNode nodes = (XmlNode)ienum.Current;
                LoadFromNodeToPlayer(nodes, ref player, incrementValues);
            }
        }
    }

    /// <summary>
    /// Loads a snapshot file into memory for whichever live player and staff member have this ID.
    /// If both a player and a staff member match, the same file is added to both dictionaries.
    /// </summary>
    private void LoadFromFolder(string filePath, int id)
    {
        try
        {
            if (ReadApi.Players != null)
            {
                Player player = ReadApi.Players.Find(p => p.ID == id);

                if (player != null)
                {
                    LoadFromFolderToPlayer(filePath, player);
                }
            }

            if (ReadApi.Staffs != null)
            {
                Staff staff = ReadApi.Staffs.Find(p => p.ID == id);

                if (staff != null)
                {
                    LoadFromFolderToStaff(filePath, staff);
                }
            }
        }
        catch (Exception ex)
        {
            ErrorDialogs.ShowUnexpectedError();
            FrameworkLog.GeneralLogger.Error(ex);
        }
    }

    /// <summary>
    /// Re-reads the file and re-serialises it into a new stream, so the in-memory copy has the same
    /// form as one made by CreateSnapshot. Nothing is applied to the player here; that happens on
    /// the next LoadPlayerSnapshots pass.
    /// </summary>
    private void LoadFromFolderToPlayer(string filePath, Player player)
    {
        try
        {
            XmlDocument xdocument = new XmlDocument();
            xdocument.Load(filePath);
            MemoryStream m = new MemoryStream();
            xdocument.Save(m);
            // Add throws when the address is already frozen. The catch then shows the error dialog
            // and the existing snapshot stays.
            FrozenPlayers.Add(player.Address, m);
        }
        catch (Exception ex)
        {
            ErrorDialogs.ShowUnexpectedError();
            FrameworkLog.GeneralLogger.Error(ex);
        }
    }

    private void LoadFromFolderToStaff(string filePath, Staff staff)
    {
        try
        {
            XmlDocument xdocument = new XmlDocument();
            xdocument.Load(filePath);
            MemoryStream m = new MemoryStream();
            xdocument.Save(m);
            FrozenStaff.Add(staff.Address, m);
        }
        catch (Exception ex)
        {
            ErrorDialogs.ShowUnexpectedError();
            FrameworkLog.GeneralLogger.Error(ex);
        }
    }

    /// <summary>
    /// One replay pass over all frozen players. It holds the dictionary lock, so FreezePlayer,
    /// FreezeTeam and RemovePlayerFreeze wait until the pass ends and cannot change the dictionary
    /// during enumeration.
    /// </summary>
    public void LoadPlayerSnapshots(CancellationToken token)
    {
        lock (FrozenPlayers)
        {
            // The ignore list is refreshed on every pass, so a settings change takes effect on the
            // next pass.
            ignorePlayerAttList = AppPaths.Current.FreezerIgnorePlayerAttributes;

            foreach (KeyValuePair<Address, MemoryStream> freezeData in FrozenPlayers)
            {
                if (token.IsCancellationRequested)
                {
                    // Returning inside the lock releases it. The remaining players keep their live
                    // values until the next pass.
                    return;
                }

                FrameworkLog.GeneralLogger.Debug("Freezing " + (string)freezeData.Key);

                Player player = GetPlayerAt(freezeData.Key);

                // An address that yields no player is logged and skipped. Its snapshot stays
                // frozen for later passes.
                if (player == null)
                {
                    FrameworkLog.GeneralLogger.Warning("Could not freeze player - Unable to load player from address | Address: " + freezeData.Key.ToString("X"));
                    continue;
                }

                PlayerStaff playerStaff = (object)player as PlayerStaff;

                if ((object)playerStaff != null)
                {
                    LoadFromMemoryStreamToPlayer(freezeData.Value, playerStaff);
                }
                else
                {
                    LoadFromMemoryStreamToPlayer(freezeData.Value, player);
                }
            }
        }
    }

    /// <summary>
    /// One replay pass over all frozen staff, under the staff dictionary lock. A fresh Staff object
    /// is built for each address on every pass, and LoadFromMemoryStreamToStaff's UID check rejects
    /// it if another person now occupies the address.
    /// </summary>
    public void LoadStaffSnapshots(CancellationToken token)
    {
        lock (FrozenStaff)
        {
            ignoreStaffAttList = AppPaths.Current.FreezerIgnoreStaffAttributes;

            foreach (KeyValuePair<Address, MemoryStream> freezeData in FrozenStaff)
            {
                if (token.IsCancellationRequested)
                {
                    break;
                }

                LoadFromMemoryStreamToStaff(freezeData.Value, new Staff(freezeData.Key, ReadApi));
            }
        }
    }

    /// <summary>
    /// Loads the frozen-ID lists from config.xml in the folder for the current game's Depth. Config
    /// is set to an empty instance first, so it is non-null afterwards. A missing file or any read
    /// or deserialise error leaves that empty config in place with nothing reported.
    /// </summary>
    private void LoadFreezerConfig()
    {
        try
        {
            this.Config = new FreezerConfig();
            string gamePath = Path.Combine(AppPaths.SettingsFolder, "Frozen Players", ReadApi.Depth.ToString() ?? "");

            if (File.Exists(Path.Combine(gamePath, "config.xml")))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(FreezerConfig));

                using (TextReader stream = new StreamReader(Path.Combine(gamePath, "config.xml")))
                {
                    this.Config = (FreezerConfig)serializer.Deserialize(stream);
                    stream.Close();
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Writes Config to config.xml in the current game's Depth folder, replacing the file. Errors
    /// show a dialog and are not rethrown, so the in-memory Config can be ahead of the file.
    /// </summary>
    private void SaveConfig()
    {
        try
        {
            string gamePath = Path.Combine(AppPaths.SettingsFolder, "Frozen Players", ReadApi.Depth.ToString() ?? "");
            XmlSerializer serializer = new XmlSerializer(typeof(FreezerConfig));

            // StreamWriter does not create the folder. If it is missing the write fails and lands
            // in the general error branch.
            using (TextWriter stream = new StreamWriter(Path.Combine(gamePath, "config.xml")))
            {
                serializer.Serialize(stream, this.Config);
                stream.Close();
            }
        }
        catch (Exception ex)
        {
            // Only an exact UnauthorizedAccessException gets the privileges message. Every other
            // exception shows the path and its message.
            if (ex.GetType() == typeof(UnauthorizedAccessException))
            {
                ErrorDialogs.ShowError("An error occurred, FMRTE needs to be executed with Administrative privileges.");
            }
            else
            {
                ErrorDialogs.ShowError("Error Saving FMRTE Config File to:" + Path.Combine(AppPaths.SettingsFolder, "Frozen Players", ReadApi.Depth.ToString() ?? "", "config.xml") + "\nMessage: " + ex.Message);
            }
        }
    }

    /// <summary>
    /// Rescans the snapshot folder for the current game and rebuilds the in-memory freeze state
    /// from it. The return value is a report with one tab-indented line per player file deleted for
    /// invalid values; it is empty when nothing was deleted or when the scan failed.
    /// </summary>
    public string ScanFrozenFiles()
    {
        string result;

        try
        {
            if (LegacyPlayerFreezeFiles != null)
            {
                // Both maps are cleared first, so IDs whose files no longer exist drop out.
                LegacyPlayerFreezeFiles.Clear();
            }

            if (LegacyStaffFreezeFiles != null)
            {
                LegacyStaffFreezeFiles.Clear();
            }

            StringBuilder reportContent = new StringBuilder();
            string GP_Path = Path.Combine(AppPaths.SettingsFolder, "Frozen Players", ReadApi.Depth.ToString() ?? "");

            // Config must be loaded before the startup-freeze step below, which filters IDs
            // against its lists.
            LoadFreezerConfig();

            if (Directory.Exists(GP_Path))
            {
                List<string> brokenAtts = new List<string>();
                string[] paths = Directory.GetFiles(GP_Path, "*.xml");

                for (int count = 0; count < paths.Length; count++)
                {
                    string path = paths[count];

                    brokenAtts.Clear();

                    var fileInfo = new FileInfo(path);

                    // Only files whose name without extension parses as a uint are considered.
                    // "1234.xml" gives 1234, while "config.xml" and "1234_old.xml" are skipped.
                    if (!uint.TryParse(fileInfo.Name.Replace(fileInfo.Extension, ""), out var fileId))
                    {
                        continue;
                    }

                    // Whether a file counts as a player or staff snapshot is decided by which live
                    // list holds its ID, not by the file's content.
                    var player = ReadApi.Players.Find(p => p.ID == fileId);

                    if (player != null)
                    {
                        try
                        {
                            var doc = XDocument.Load(fileInfo.FullName);

                            var name = LoadAndGetElementValue<string>(doc, "Name");
                            var currentAbility = LoadAndGetElementValue<short>(doc, "CA");
                            var potentialAbility = LoadAndGetElementValue<short>(doc, "PA");
                            var playerStature = LoadAndGetElementValue<short>(doc, "Height");
                            var playerWeight = LoadAndGetElementValue<short>(doc, "Weight");

                            // A missing element reads as 0 through LoadAndGetElementValue. A file
                            // without Height therefore gets 0, fails the 50..240 range and is
                            // deleted, while a missing CA (0) passes its 0..300 range.
                            if (currentAbility < 0 || currentAbility > 300) brokenAtts.Add("CA");
                            if (potentialAbility < 0 || potentialAbility > 300) brokenAtts.Add("PA");
                            if (playerStature < 50 || playerStature > 240) brokenAtts.Add("Height");
                            if (playerWeight < 0 || playerWeight > 220) brokenAtts.Add("Weight");

                            if (brokenAtts.Count > 0)
                            {
                                string brokenAttributes = string.Join(", ", brokenAtts);
                                // Files with any out-of-range value are deleted from disk and not
                                // registered, so they cannot be frozen again at startup.
                                File.Delete(fileInfo.FullName);

                                string report = $"\tPlayer '{name}' attributes with invalid values: '{brokenAttributes}'";
                                reportContent.AppendLine(report);
                            }
                            else
                            {
                                // Unreadable XML, or a second file whose name parses to the same
                                // ID such as "01234.xml", ends in the empty catch below. That file
                                // is neither registered nor deleted.
                                LegacyPlayerFreezeFiles.Add(player.ID, fileInfo.FullName);
                            }
                        }
                        catch
                        {
                        }
                    }

                    var staff = ReadApi.Staffs.Find(p => p.ID == fileId);

                    if (staff != null)
                    {
                        // This Add is outside the inner try, so two files parsing to the same
                        // staff ID fail the whole scan through the outer catch.
                        LegacyStaffFreezeFiles.Add(staff.ID, fileInfo.FullName);
                    }
                }
            }

            // All current freezes are dropped here. Only the reload below refills the
            // dictionaries, and only when startup freezing is enabled.
            FrozenPlayers = new Dictionary<Address, MemoryStream>();
            FrozenStaff = new Dictionary<Address, MemoryStream>();

            if (AppPaths.Current != null &&
                AppPaths.Current.FreezePlayersAtStartup)
            {
                if (LegacyPlayerFreezeFiles != null)
                {
                    foreach (int id in LegacyPlayerFreezeFiles.Keys)
                    {
                        // An ID is reloaded only if its file survived the scan and Config still
                        // lists it. Removing an ID from Config keeps its file on disk without
                        // freezing it.
                        if (Config.FrozenPlayers != null)
                        {
                            if (Config.FrozenPlayers.Contains(id))
                            {
                                LoadFromFolder(LegacyPlayerFreezeFiles[id], id);
                            }
                        }
                    }
                }

                if (LegacyStaffFreezeFiles != null)
                {
                    foreach (int id in LegacyStaffFreezeFiles.Keys)
                    {
                        if (Config.FrozenStaff != null)
                        {
                            if (Config.FrozenStaff.Contains(id))
                            {
                                LoadFromFolder(LegacyStaffFreezeFiles[id], id);
                            }
                        }
                    }
                }
            }

            // Reached only if every step above succeeded; otherwise the catch returns an empty
            // string.
            result = reportContent.ToString();
        }
        catch (Exception ex)
        {
            FrameworkLog.GeneralLogger.Error(ex);
            ErrorDialogs.ShowUnexpectedError();
            result = string.Empty;
        }

        return result;
    }

    /// <summary>
    /// Reads the Value attribute of the first element with this name anywhere in the document and
    /// converts it with the current culture. An absent element gives default(T0): null for string,
    /// 0 for short. A missing Value attribute, text like "abc", or an out-of-range number like
    /// "70000" for short is logged and also gives default(T0).
    /// </summary>
    private static T0 LoadAndGetElementValue<T0>(XDocument doc, string elementName)
    {
        T0 val;

        try
        {
            var elements = doc.Descendants(elementName);

            if (elements is null)
            {
                return (T0)Convert.ChangeType(string.Empty, typeof(T0));
            }

            var element = elements.FirstOrDefault();

            if (element is null)
            {
                return default(T0);
            }

            // Convert.ChangeType turns "180" into 180 for T0 = short. An element with no Value
            // attribute makes .Value throw, and the catch below handles it.
            val = (T0)Convert.ChangeType(element.Attribute("Value").Value, typeof(T0));
        }
        catch (Exception e)
        {
            FrameworkLog.GeneralLogger.Error(e);
            val = default(T0);
        }

        return val;
    }

    /// <summary>
    /// Snapshots the player under the player lock, so it cannot run during a replay pass.
    /// </summary>
    public void FreezePlayer(Player p)
    {
        lock (FrozenPlayers)
        {
            CreateSnapshot(p);
        }
    }

    /// <summary>
    /// Snapshots the staff member under the staff lock.
    /// </summary>
    public void FreezeStaff(Staff staff)
    {
        lock (FrozenStaff)
        {
            CreateSnapshot(staff);
        }
    }

    /// <summary>
    /// Freezes every player of the team under one lock acquisition. A null team or player list does
    /// nothing, a player already frozen keeps its earlier snapshot, and staff are not included.
    /// </summary>
    public void FreezeTeam(Team team)
    {
        if (team != null)
        {
            if (team.Players != null)
            {
                lock (FrozenPlayers)
                {
                    foreach (Player p in team.Players)
                    {
                        CreateSnapshot(p);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Dispatches on the runtime type: players and staff are frozen, and any other object is
    /// ignored. Exceptions are swallowed, so callers get no sign of failure here. CreateSnapshot's
    /// own errors still show its dialog.
    /// </summary>
    public void FreezeEntity(object state)
    {
        try
        {
            Player player = state as Player;

            if ((object)player != null)
            {
                FreezePlayer(player);
            }
            else
            {
                Staff staff = state as Staff;

                if ((object)staff != null)
                {
                    FreezeStaff(staff);
                }
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Dispatches like FreezeEntity. It returns false for other types, for objects that were not
    /// frozen, or when an exception was swallowed.
    /// </summary>
    public bool RemoveEntityFreeze(object state, bool reset = false)
    {
        try
        {
            Player player = state as Player;

            if ((object)player != null)
            {
                return RemovePlayerFreeze(player, reset);
            }
            else
            {
                Staff staff = state as Staff;

                if ((object)staff != null)
                {
                    return RemoveStaffFreeze(staff, reset);
                }
            }
        }
        catch (Exception)
        {
        }

        return false;
    }

    /// <summary>
    /// Unfreezes a player. The ID is removed from Config and saved even when no snapshot is held,
    /// so the startup reload stops too. The return value reports only whether an in-memory snapshot
    /// was removed. The snapshot file stays on disk.
    /// </summary>
    public bool RemovePlayerFreeze(Player player, bool reset = false)
    {
        lock (FrozenPlayers)
        {
            // Config can be null if ScanFrozenFiles has not run yet. In that case only the
            // in-memory freeze is affected.
            if (Config != null)
            {
                if (Config.FrozenPlayers != null)
                {
                    if (Config.FrozenPlayers.Contains(player.ID))
                    {
                        Config.FrozenPlayers.Remove(player.ID);
                        SaveConfig();
                    }
                }
            }

            // The reset path runs before the removal and only for an address that is currently
            // frozen.
            if (FrozenPlayers.ContainsKey(player.Address))
            {
                if (reset)
                {
                    CreateSnapshot((Person)player);
                }

                // Dictionary.Remove returns true here because the key was just confirmed present
                // under the lock.
                return FrozenPlayers.Remove(player.Address);
            }

            return false;
        }
    }

    /// <summary>
    /// Staff counterpart of RemovePlayerFreeze, with the same order: remove the ID from Config and
    /// save, reset if asked, then remove the in-memory snapshot.
    /// </summary>
    public bool RemoveStaffFreeze(Staff staff, bool reset = false)
    {
        lock (FrozenStaff)
        {
            if (Config != null)
            {
                if (Config.FrozenStaff != null)
                {
                    if (Config.FrozenStaff.Contains(staff.ID))
                    {
                        Config.FrozenStaff.Remove(staff.ID);
                        SaveConfig();
                    }
                }
            }

            if (FrozenStaff.ContainsKey(staff.Address))
            {
                if (reset)
                {
                    CreateSnapshot((Person)staff);
                }

                return FrozenStaff.Remove(staff.Address);
            }

            return false;
        }
    }

    /// <summary>
    /// A player or staff member counts as frozen when its address has a snapshot, whatever its ID.
    /// Other types and errors give false. The dictionaries are read without taking their locks.
    /// </summary>
    public bool IsFrozen(object pl)
    {
        try
        {
            var player = pl as Player;

            if ((object)player != null)
            {
                return FrozenPlayers.ContainsKey(player.Address);
            }
            else
            {
                var staff = pl as Staff;

                if ((object)staff != null)
                {
                    return FrozenStaff.ContainsKey(staff.Address);
                }
            }
        }
        catch
        {
        }

        return false;
    }

    /// <summary>
    /// Builds a new Player for each frozen address, in dictionary order, rather than returning
    /// stored objects. The dictionary is read without its lock.
    /// </summary>
    public List<Player> GetFrozenPlayers()
    {
        List<Player> fplayers = new List<Player>();

        foreach (KeyValuePair<Address, MemoryStream> pair in FrozenPlayers)
        {
            fplayers.Add(new Player(pair.Key, ReadApi));
        }

        return fplayers;
    }

    /// <summary>
    /// Staff counterpart of GetFrozenPlayers, building a new Staff for each frozen address.
    /// </summary>
    public List<Staff> GetFrozenStaff()
    {
        List<Staff> fStaff = new List<Staff>();

        foreach (KeyValuePair<Address, MemoryStream> pair in FrozenStaff)
        {
            fStaff.Add(new Staff(pair.Key, ReadApi));
        }

        return fStaff;
    }
}
