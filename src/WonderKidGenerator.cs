/*
 * Generates high-rated young players. It draws ability and reputation values within fixed ranges,
 * then rolls every writable property on the player's attribute objects through one of three
 * probability tables. An attribute counts as key or additional key when its name appears in
 * per-position lists, which are gathered from the player's position ratings or taken from a
 * caller-supplied list; all other attributes use the normal table. The tables and position lists
 * are static state filled by LoadSettings (called from Initialize) and written to settings.xml by
 * SaveSettings, so loading must happen before any player is generated.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.WonderKid_Generator;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

static partial class WonderKidGenerator
{
    /// <summary>
    /// One shared generator serves every roll made in this class.
    /// </summary>
    private static readonly Random _rnd = new Random();

    /// <summary>
    /// Table for attributes named in neither position list; like the other two tables it stays null
    /// until LoadSettings or its fallback assigns it.
    /// </summary>
    public static GeneratorProbability NormalProbabilities;

    /// <summary>
    /// Table for attributes named in the key lists; it is checked before the additional list, so a
    /// name found in both lists gets this table.
    /// </summary>
    public static GeneratorProbability KeyProbabilities;

    /// <summary>
    /// Table for attributes named only in the additional lists.
    /// </summary>
    public static GeneratorProbability AdditionalKeyProbabilities;

    /// <summary>
    /// Attribute names per position; an entry may be a bare property name or
    /// "TypeName.PropertyName", matching both forms that ApplyGeneratedAttributes looks up.
    /// LoadSettings clears and refills it.
    /// </summary>
    public static Dictionary<EnumPlayerGeneralPositions, List<string>> KeyAttributesByPosition = new Dictionary<EnumPlayerGeneralPositions, List<string>>();

    /// <summary>
    /// Same shape as KeyAttributesByPosition, feeding the additional key table instead;
    /// LoadSettings also clears and refills it.
    /// </summary>
    public static Dictionary<EnumPlayerGeneralPositions, List<string>> AdditionalAttributesByPosition = new Dictionary<EnumPlayerGeneralPositions, List<string>>();

    /// <summary>
    /// Must run before ApplyGeneratedAttributes, because the probability tables are set only by
    /// loading.
    /// </summary>
    public static void Initialize()
    {
        LoadSettings();
    }

    /// <summary>
    /// Picks a band by comparing a roll of 1 to 99 against the table's cumulative thresholds, then
    /// returns a uniform value inside that band. Each test uses &lt;, so with CumulativeLevel1 =
    /// 30, rolls 1 to 29 land in the lowest band. The thresholds are expected to rise from level 1
    /// to level 6.
    /// </summary>
    public static byte RollAttributeValue(GeneratorProbability probLevel)
    {
        // Random.Next excludes its upper bound, so num runs from 1 to 99 and a threshold of 100
        // catches every remaining roll.
        int num = _rnd.Next(1, 100);

        if (num < probLevel.CumulativeLevel1)
        {
            // Bands, upper bounds exclusive: 1-5, 6-8, 9-11, 12-14, 15-18 and 19-20.
            return (byte)_rnd.Next(1, 6);
        }
        else if (num < probLevel.CumulativeLevel2)
        {
            return (byte)_rnd.Next(6, 9);
        }
        else if (num < probLevel.CumulativeLevel3)
        {
            return (byte)_rnd.Next(9, 12);
        }
        else if (num < probLevel.CumulativeLevel4)
        {
            return (byte)_rnd.Next(12, 15);
        }
        else if (num < probLevel.CumulativeLevel5)
        {
            // This band spans four values, 15 to 18, while the bands around it span two or three.
            return (byte)_rnd.Next(15, 19);
        }
        else if (num < probLevel.CumulativeLevel6)
        {
            return (byte)_rnd.Next(19, 21);
        }
        else
        {
            // Reached only when num is at or above CumulativeLevel6; for example, a last threshold
            // of 90 gives 0 for rolls 90 to 99.
            return 0;
        }
    }

    /// <summary>
    /// Generates player attributes according to the settings imported.
    /// </summary>
    /// <param name="player">Player to generate.</param>
    /// <param name="additionalKeyAttributesDictionary">Attributes to use instead of the position settings: enabled entries are key attributes, the others additional key attributes.</param>
    public static void ApplyGeneratedAttributes(Player player, List<ProcessTarget> additionalKeyAttributesDictionary = null)
    {
        // Exceptions are caught below, so a failure midway leaves the player with whatever values
        // were already assigned.
        try
        {
            // Current ability is 145 to 174, and it later serves as the lower bound for potential
            // ability.
            byte ca = (byte)_rnd.Next(145, 175);
            short homeReputation;
            short currentReputation;
            short worldReputation;

            player.CurrentAbility = ca;

            // Moves the birth date later by each year over 20; for example, Age 23 adds three
            // years to Born, and players aged 20 or under keep their date.
            if (player.Age > 20)
                player.Born = player.Born.AddYears(player.Age - 20);
            // Current reputation is 6800 to 7999, and the home and world draws use it as an
            // exclusive ceiling, so both always stay below it.
            currentReputation = (short)_rnd.Next(6800, 8000);
            homeReputation = (short)_rnd.Next(2000, currentReputation);
            worldReputation = (short)_rnd.Next(1000, currentReputation);
            // Potential ability runs from the current ability up to 199, so it is never below
            // current ability.
            player.PotentialAbility = (byte)_rnd.Next(ca,200);
            player.HomeReputation = homeReputation;
            player.CurrentReputation = currentReputation;
            player.WorldReputation = worldReputation;

            List<string> positionAttributes;
            List<string> positionAdditionalAttributes;
            // With no override list, names are collected from every position whose ratings pass
            // the tests below. A player can qualify for several positions, and the lists then hold
            // the union, duplicates included; Contains is unaffected by duplicates.
            if (additionalKeyAttributesDictionary == null)
            {
                positionAttributes = new List<string>();
                positionAdditionalAttributes = new List<string>();
                List<string> attributes;
                // Ratings must exceed 15 to select a position here, so a rating of exactly 15 does
                // not qualify.
                if (player.Positions.Goalkeeper > 15)
                {
                    EnumPlayerGeneralPositions position = EnumPlayerGeneralPositions.GK;
                    if (WonderKidGenerator.KeyAttributesByPosition.TryGetValue(position, out attributes))
                        positionAttributes.AddRange(attributes);
                    if (WonderKidGenerator.AdditionalAttributesByPosition.TryGetValue(position, out attributes))
                        positionAdditionalAttributes.AddRange(attributes);
                }
                // Full back needs a defender rating plus either a left or a right rating.
                if (player.Positions.Defender > 15)
                {
                    if (player.Positions.Left > 15 || player.Positions.Right > 15)
                    {
                        EnumPlayerGeneralPositions position = EnumPlayerGeneralPositions.FB;
                        if (WonderKidGenerator.KeyAttributesByPosition.TryGetValue(position, out attributes))
                            positionAttributes.AddRange(attributes);
                        if (WonderKidGenerator.AdditionalAttributesByPosition.TryGetValue(position, out attributes))
                            positionAdditionalAttributes.AddRange(attributes);
                    }
                }
                // Wing back needs defender and wing-back ratings plus a side, so such a player
                // also passes the full back test and receives both sets of lists.
                if (player.Positions.Defender > 15 && player.Positions.WingBack > 15)
                {
                    if (player.Positions.Right > 15 || player.Positions.Left > 15)
                    {
                        EnumPlayerGeneralPositions position = EnumPlayerGeneralPositions.WB;
                        if (WonderKidGenerator.KeyAttributesByPosition.TryGetValue(position, out attributes))
                            positionAttributes.AddRange(attributes);
                        if (WonderKidGenerator.AdditionalAttributesByPosition.TryGetValue(position, out attributes))
                            positionAdditionalAttributes.AddRange(attributes);
                    }
                }
                // Centre back needs defender and centre ratings.
                if (player.Positions.Defender > 15 && player.Positions.Centre > 15)
                {
                    EnumPlayerGeneralPositions position = EnumPlayerGeneralPositions.CB;
                    if (WonderKidGenerator.KeyAttributesByPosition.TryGetValue(position, out attributes))
                        positionAttributes.AddRange(attributes);
                    if (WonderKidGenerator.AdditionalAttributesByPosition.TryGetValue(position, out attributes))
                        positionAdditionalAttributes.AddRange(attributes);
                }
                if (player.Positions.DefensiveMidfielder > 15)
                {
                    EnumPlayerGeneralPositions position = EnumPlayerGeneralPositions.DM;
                    if (WonderKidGenerator.KeyAttributesByPosition.TryGetValue(position, out attributes))
                        positionAttributes.AddRange(attributes);
                    if (WonderKidGenerator.AdditionalAttributesByPosition.TryGetValue(position, out attributes))
                        positionAdditionalAttributes.AddRange(attributes);
                }
                if (player.Positions.Midfielder > 15)
                {
                    EnumPlayerGeneralPositions position = EnumPlayerGeneralPositions.M;
                    if (WonderKidGenerator.KeyAttributesByPosition.TryGetValue(position, out attributes))
                        positionAttributes.AddRange(attributes);
                    if (WonderKidGenerator.AdditionalAttributesByPosition.TryGetValue(position, out attributes))
                        positionAdditionalAttributes.AddRange(attributes);
                }
                // Attacking midfield in the centre; if the player also has a left or right rating,
                // the winger lists below are added as well.
                if (player.Positions.AttackingMidfielder > 15 && player.Positions.Centre > 15)
                {
                    EnumPlayerGeneralPositions position = EnumPlayerGeneralPositions.AM;
                    if (WonderKidGenerator.KeyAttributesByPosition.TryGetValue(position, out attributes))
                        positionAttributes.AddRange(attributes);
                    if (WonderKidGenerator.AdditionalAttributesByPosition.TryGetValue(position, out attributes))
                        positionAdditionalAttributes.AddRange(attributes);
                }
                if (player.Positions.AttackingMidfielder > 15)
                {
                    if (player.Positions.Left > 15 || player.Positions.Right > 15)
                    {
                        EnumPlayerGeneralPositions position = EnumPlayerGeneralPositions.WG;
                        if (WonderKidGenerator.KeyAttributesByPosition.TryGetValue(position, out attributes))
                            positionAttributes.AddRange(attributes);
                        if (WonderKidGenerator.AdditionalAttributesByPosition.TryGetValue(position, out attributes))
                            positionAdditionalAttributes.AddRange(attributes);
                    }
                }
                // A striker rating pulls in both the FS and TS lists.
                if (player.Positions.Striker > 15)
                {
                    EnumPlayerGeneralPositions position = EnumPlayerGeneralPositions.FS;
                    if (WonderKidGenerator.KeyAttributesByPosition.TryGetValue(position, out attributes))
                        positionAttributes.AddRange(attributes);
                    if (WonderKidGenerator.AdditionalAttributesByPosition.TryGetValue(position, out attributes))
                        positionAdditionalAttributes.AddRange(attributes);
                    position = EnumPlayerGeneralPositions.TS;
                    if (WonderKidGenerator.KeyAttributesByPosition.TryGetValue(position, out attributes))
                        positionAttributes.AddRange(attributes);
                    if (WonderKidGenerator.AdditionalAttributesByPosition.TryGetValue(position, out attributes))
                        positionAdditionalAttributes.AddRange(attributes);
                }
            } else
            {
                // Override path: ProcessTarget.FilePath carries the attribute name, enabled
                // entries become key attributes and disabled ones additional key attributes, and
                // the position ratings are not consulted.
                positionAttributes = additionalKeyAttributesDictionary.Where(x => x.IsEnabled).Select(x => x.FilePath).ToList();
                positionAdditionalAttributes = additionalKeyAttributesDictionary.Where(x => !x.IsEnabled).Select(x => x.FilePath).ToList();
            }

            // Goalkeeping properties are rolled only when the goalkeeper rating is 15 or more;
            // otherwise they keep their existing values.
            if (player.Positions.Goalkeeper >= 15)
            {
                Type type = player.GoalKeeperAttributes.GetType();
                // Every public property is visited, and read-only ones are skipped because
                // SetValue cannot write them.
                PropertyInfo[] properties = type.GetProperties();
                for (int i = 0; i < properties.Length; ++i)
                {
                    PropertyInfo property = properties[i];

                    if (property.CanWrite == false)
                        continue;



                    // A name matches either qualified by the attribute class name or bare. The key
                    // list wins over the additional list, and the roll of 0 to 20 is cast to
                    // sbyte, which holds it unchanged.
                    if (positionAttributes.Contains(type.Name + "." + property.Name) ||
                        positionAttributes.Contains(property.Name))
                        property.SetValue(player.GoalKeeperAttributes, (sbyte)RollAttributeValue(KeyProbabilities), null);
                    else if (positionAdditionalAttributes.Contains(type.Name + "." + property.Name) ||
                        positionAdditionalAttributes.Contains(property.Name))
                        property.SetValue(player.GoalKeeperAttributes, (sbyte)RollAttributeValue(AdditionalKeyProbabilities), null);
                    else
                        property.SetValue(player.GoalKeeperAttributes, (sbyte)RollAttributeValue(NormalProbabilities), null);
                }
            }
            //TechnicalAttributes
            Type t = player.TechnicalAttributes.GetType();
            // The same classification repeats for technical, mental, physical, hidden and
            // personality attributes, and these groups are rolled for every player regardless of
            // position.
            PropertyInfo[] ps = t.GetProperties();
            for (int i = 0; i < ps.Length; ++i)
            {
                PropertyInfo p = ps[i];

                if (p.CanWrite == false)
                    continue;


                if (positionAttributes.Contains(t.Name + "." + p.Name) ||
                        positionAttributes.Contains(p.Name))
                    p.SetValue(player.TechnicalAttributes, (sbyte)RollAttributeValue(KeyProbabilities), null);
                else if (positionAdditionalAttributes.Contains(t.Name + "." + p.Name) ||
                    positionAdditionalAttributes.Contains(p.Name))
                    p.SetValue(player.TechnicalAttributes, (sbyte)RollAttributeValue(AdditionalKeyProbabilities), null);
                else
                    p.SetValue(player.TechnicalAttributes, (sbyte)RollAttributeValue(NormalProbabilities), null);

            }

            // Mental properties are matched by the same two name forms, so a list entry
            // "MentalAttributesTypeName.X" targets only this group, while a bare "X" can match any
            // group that has a property X.
            t = player.MentalAttributes.GetType();
            ps = t.GetProperties();
            for (int i = 0; i < ps.Length; ++i)
            {
                PropertyInfo p = ps[i];

                if (p.CanWrite == false)
                    continue;


                if (positionAttributes.Contains(t.Name + "." + p.Name) ||
                        positionAttributes.Contains(p.Name))
                    p.SetValue(player.MentalAttributes, (sbyte)RollAttributeValue(KeyProbabilities), null);
                else if (positionAdditionalAttributes.Contains(t.Name + "." + p.Name) ||
                    positionAdditionalAttributes.Contains(p.Name))
                    p.SetValue(player.MentalAttributes, (sbyte)RollAttributeValue(AdditionalKeyProbabilities), null);
                else
                    p.SetValue(player.MentalAttributes, (sbyte)RollAttributeValue(NormalProbabilities), null);
            }
            // LeftFoot and RightFoot are rolled here like any other physical property, and the
            // foot rule at the end then adjusts them.
            t = player.PhysicalAttributes.GetType();
            ps = t.GetProperties();
            for (int i = 0; i < ps.Length; ++i)
            {
                PropertyInfo p = ps[i];

                if (p.CanWrite == false)
                    continue;


                if (positionAttributes.Contains(t.Name + "." + p.Name) ||
                        positionAttributes.Contains(p.Name))
                    p.SetValue(player.PhysicalAttributes, (sbyte)RollAttributeValue(KeyProbabilities), null);
                else if (positionAdditionalAttributes.Contains(t.Name + "." + p.Name) ||
                    positionAdditionalAttributes.Contains(p.Name))
                    p.SetValue(player.PhysicalAttributes, (sbyte)RollAttributeValue(AdditionalKeyProbabilities), null);
                else
                    p.SetValue(player.PhysicalAttributes, (sbyte)RollAttributeValue(NormalProbabilities), null);


            }

            // Hidden properties use the same lists, so a position list can name them to raise
            // their odds.
            t = player.HiddenAttributes.GetType();
            ps = t.GetProperties();
            for (int i = 0; i < ps.Length; ++i)
            {
                PropertyInfo p = ps[i];

                if (p.CanWrite == false)
                    continue;


                if (positionAttributes.Contains(t.Name + "." + p.Name) ||
                        positionAttributes.Contains(p.Name))
                    p.SetValue(player.HiddenAttributes, (sbyte)RollAttributeValue(KeyProbabilities), null);
                else if (positionAdditionalAttributes.Contains(t.Name + "." + p.Name) ||
                    positionAdditionalAttributes.Contains(p.Name))
                    p.SetValue(player.HiddenAttributes, (sbyte)RollAttributeValue(AdditionalKeyProbabilities), null);
                else
                    p.SetValue(player.HiddenAttributes, (sbyte)RollAttributeValue(NormalProbabilities), null);


            }
            // Personality properties are the last group rolled before the foot rule.
            t = player.PersonalityAttributes.GetType();
            ps = t.GetProperties();
            for (int i = 0; i < ps.Length; ++i)
            {
                PropertyInfo p = ps[i];

                if (p.CanWrite == false)
                    continue;


                if (positionAttributes.Contains(t.Name + "." + p.Name) ||
                        positionAttributes.Contains(p.Name))
                    p.SetValue(player.PersonalityAttributes, (sbyte)RollAttributeValue(KeyProbabilities), null);
                else if (positionAdditionalAttributes.Contains(t.Name + "." + p.Name) ||
                    positionAdditionalAttributes.Contains(p.Name))
                    p.SetValue(player.PersonalityAttributes, (sbyte)RollAttributeValue(AdditionalKeyProbabilities), null);
                else
                    p.SetValue(player.PersonalityAttributes, (sbyte)RollAttributeValue(NormalProbabilities), null);
            }

            // Ensures a strong foot: if neither foot is 18 or more, the better foot becomes 20,
            // and on a tie the right foot does. For example, Left 12 and Right 9 sets LeftFoot to
            // 20, while Left 19 leaves both feet as rolled.
            if (player.PhysicalAttributes.LeftFoot < 18 && player.PhysicalAttributes.RightFoot < 18)
            {
                if (player.PhysicalAttributes.LeftFoot > player.PhysicalAttributes.RightFoot)
                    player.PhysicalAttributes.LeftFoot = 20;
                else 
                    player.PhysicalAttributes.RightFoot = 20;
            }
        }
        catch (Exception ex)
        {
            // The error is shown to the user and logged, and the method then returns normally with
            // the player partly updated.
            ErrorDialogs.ShowUnexpectedError();
            FrameworkLog.GeneralLogger.Error(ex);
        }
    }

    /// <summary>
    /// Builds a WonderKidXMLFormat from the in-memory lists and tables and writes it to
    /// settings.xml in the WonderKidGenerator subfolder of the settings folder, which is the same
    /// path LoadSettings reads.
    /// </summary>
    public static void SaveSettings()
    {
        try
        {
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(WonderKidXMLFormat));

            var settings = new WonderKidXMLFormat();
            List<string> attributes;

            // Positions map to XML fields by name, except that CB is stored in the DC_ fields and
            // M in the MC_ fields; a position missing from the dictionary leaves its field
            // unassigned.
            if (KeyAttributesByPosition.TryGetValue(EnumPlayerGeneralPositions.GK, out attributes))
                settings.GK_KeyAttributes = attributes;
            if (KeyAttributesByPosition.TryGetValue(EnumPlayerGeneralPositions.SW, out attributes))
                settings.SW_KeyAttributes = attributes;
            if (KeyAttributesByPosition.TryGetValue(EnumPlayerGeneralPositions.CB, out attributes))
                settings.DC_KeyAttributes = attributes;
            if (KeyAttributesByPosition.TryGetValue(EnumPlayerGeneralPositions.FB, out attributes))
                settings.FB_KeyAttributes = attributes;
            if (KeyAttributesByPosition.TryGetValue(EnumPlayerGeneralPositions.WB, out attributes))
                settings.WB_KeyAttributes = attributes;
            if (KeyAttributesByPosition.TryGetValue(EnumPlayerGeneralPositions.DM, out attributes))
                settings.DM_KeyAttributes = attributes;
            if (KeyAttributesByPosition.TryGetValue(EnumPlayerGeneralPositions.M, out attributes))
                settings.MC_KeyAttributes = attributes;
            if (KeyAttributesByPosition.TryGetValue(EnumPlayerGeneralPositions.AM, out attributes))
                settings.AM_KeyAttributes = attributes;
            if (KeyAttributesByPosition.TryGetValue(EnumPlayerGeneralPositions.WG, out attributes))
                settings.WG_KeyAttributes = attributes;
            if (KeyAttributesByPosition.TryGetValue(EnumPlayerGeneralPositions.FS, out attributes))
                settings.FS_KeyAttributes = attributes;
            if (KeyAttributesByPosition.TryGetValue(EnumPlayerGeneralPositions.TS, out attributes))
                settings.TS_KeyAttributes = attributes;
            if (KeyAttributesByPosition.TryGetValue(EnumPlayerGeneralPositions.WM, out attributes))
                settings.WM_KeyAttributes = attributes;


            if (AdditionalAttributesByPosition.TryGetValue(EnumPlayerGeneralPositions.GK, out attributes))
                settings.GK_AdditionalAttributes = attributes;
            if (AdditionalAttributesByPosition.TryGetValue(EnumPlayerGeneralPositions.SW, out attributes))
                settings.SW_AdditionalAttributes = attributes;
            if (AdditionalAttributesByPosition.TryGetValue(EnumPlayerGeneralPositions.CB, out attributes))
                settings.DC_AdditionalAttributes = attributes;
            if (AdditionalAttributesByPosition.TryGetValue(EnumPlayerGeneralPositions.FB, out attributes))
                settings.FB_AdditionalAttributes = attributes;
            if (AdditionalAttributesByPosition.TryGetValue(EnumPlayerGeneralPositions.WB, out attributes))
                settings.WB_AdditionalAttributes = attributes;
            if (AdditionalAttributesByPosition.TryGetValue(EnumPlayerGeneralPositions.DM, out attributes))
                settings.DM_AdditionalAttributes = attributes;
            if (AdditionalAttributesByPosition.TryGetValue(EnumPlayerGeneralPositions.M, out attributes))
                settings.MC_AdditionalAttributes = attributes;
            if (AdditionalAttributesByPosition.TryGetValue(EnumPlayerGeneralPositions.AM, out attributes))
                settings.AM_AdditionalAttributes = attributes;
            if (AdditionalAttributesByPosition.TryGetValue(EnumPlayerGeneralPositions.WG, out attributes))
                settings.WG_AdditionalAttributes = attributes;
            if (AdditionalAttributesByPosition.TryGetValue(EnumPlayerGeneralPositions.FS, out attributes))
                settings.FS_AdditionalAttributes = attributes;
            if (AdditionalAttributesByPosition.TryGetValue(EnumPlayerGeneralPositions.TS, out attributes))
                settings.TS_AdditionalAttributes = attributes;
            if (AdditionalAttributesByPosition.TryGetValue(EnumPlayerGeneralPositions.WM, out attributes))
                settings.WM_AdditionalAttributes = attributes;

            // All three tables are written with the lists, so a later load restores both the names
            // and the odds.
            settings.AdditionalKeyAttributesProbabilities = AdditionalKeyProbabilities;
            settings.KeyAttributesProbabilities = KeyProbabilities;
            settings.NormalAttributesProbabilities = NormalProbabilities;

            // Creates the subfolder on first save so the StreamWriter can open the file; an
            // existing settings.xml is overwritten.
            if (Directory.Exists(Path.Combine(AppPaths.SettingsFolder, "WonderKidGenerator")) == false)
                Directory.CreateDirectory(Path.Combine(AppPaths.SettingsFolder, "WonderKidGenerator"));
            using (TextWriter writer = new StreamWriter(Path.Combine(AppPaths.SettingsFolder, "WonderKidGenerator", "settings.xml")))
            {
                serializer.Serialize(writer, settings);
                writer.Close();
            }
        }catch (Exception ex)
        {
            // A failure only shows the exception message; nothing is logged, and the in-memory
            // settings stay as they were.
            ErrorDialogs.ShowMessage(ex.Message);
        }
    }

    /// <summary>
    /// Replaces the static tables and position lists with the contents of settings.xml, and hands
    /// over to LoadDefaultSettings on any error.
    /// </summary>
    public static void LoadSettings()
    {
        try
        {
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(WonderKidXMLFormat));


            string fileName = Path.Combine(AppPaths.SettingsFolder, "WonderKidGenerator", "settings.xml");

            WonderKidXMLFormat settings = null;
            // StreamReader throws when the file does not exist, which sends control to the catch
            // block.
            using (TextReader reader = new StreamReader(fileName))
            {
                settings = (WonderKidXMLFormat)serializer.Deserialize(reader);
                reader.Close();
            }
            AdditionalKeyProbabilities = settings.AdditionalKeyAttributesProbabilities;
            // The dictionaries are cleared before refilling because Dictionary.Add throws on a key
            // that is already present, which would happen on a second load.
            KeyAttributesByPosition.Clear();
            AdditionalAttributesByPosition.Clear();
            // The DC_ and MC_ fields feed the CB and M keys, mirroring the mapping in
            // SaveSettings.
            KeyAttributesByPosition.Add(EnumPlayerGeneralPositions.GK, settings.GK_KeyAttributes);
            KeyAttributesByPosition.Add(EnumPlayerGeneralPositions.SW, settings.SW_KeyAttributes);
            KeyAttributesByPosition.Add(EnumPlayerGeneralPositions.CB, settings.DC_KeyAttributes);
            KeyAttributesByPosition.Add(EnumPlayerGeneralPositions.FB, settings.FB_KeyAttributes);
            KeyAttributesByPosition.Add(EnumPlayerGeneralPositions.WB, settings.WB_KeyAttributes);
            KeyAttributesByPosition.Add(EnumPlayerGeneralPositions.DM, settings.DM_KeyAttributes);
            KeyAttributesByPosition.Add(EnumPlayerGeneralPositions.M, settings.MC_KeyAttributes);
            KeyAttributesByPosition.Add(EnumPlayerGeneralPositions.WM, settings.WM_KeyAttributes);
            KeyAttributesByPosition.Add(EnumPlayerGeneralPositions.AM, settings.AM_KeyAttributes);
            KeyAttributesByPosition.Add(EnumPlayerGeneralPositions.WG, settings.WG_KeyAttributes);
            KeyAttributesByPosition.Add(EnumPlayerGeneralPositions.FS, settings.FS_KeyAttributes);
            KeyAttributesByPosition.Add(EnumPlayerGeneralPositions.TS, settings.TS_KeyAttributes);
            AdditionalAttributesByPosition.Add(EnumPlayerGeneralPositions.GK, settings.GK_AdditionalAttributes);
            AdditionalAttributesByPosition.Add(EnumPlayerGeneralPositions.SW, settings.SW_AdditionalAttributes);
            AdditionalAttributesByPosition.Add(EnumPlayerGeneralPositions.CB, settings.DC_AdditionalAttributes);
            AdditionalAttributesByPosition.Add(EnumPlayerGeneralPositions.FB, settings.FB_AdditionalAttributes);
            AdditionalAttributesByPosition.Add(EnumPlayerGeneralPositions.WB, settings.WB_AdditionalAttributes);
            AdditionalAttributesByPosition.Add(EnumPlayerGeneralPositions.DM, settings.DM_AdditionalAttributes);
            AdditionalAttributesByPosition.Add(EnumPlayerGeneralPositions.M, settings.MC_AdditionalAttributes);
            AdditionalAttributesByPosition.Add(EnumPlayerGeneralPositions.WM, settings.WM_AdditionalAttributes);
            AdditionalAttributesByPosition.Add(EnumPlayerGeneralPositions.AM, settings.AM_AdditionalAttributes);
            AdditionalAttributesByPosition.Add(EnumPlayerGeneralPositions.WG, settings.WG_AdditionalAttributes);
            AdditionalAttributesByPosition.Add(EnumPlayerGeneralPositions.FS, settings.FS_AdditionalAttributes);
            AdditionalAttributesByPosition.Add(EnumPlayerGeneralPositions.TS, settings.TS_AdditionalAttributes);
            // The key and normal tables are assigned last; ApplyGeneratedAttributes needs all
            // three tables to be set.
            KeyProbabilities = settings.KeyAttributesProbabilities;
            NormalProbabilities = settings.NormalAttributesProbabilities;

        }
        catch (Exception ex)
        {
            // Any failure, including a missing or unreadable file, hands over to
            // LoadDefaultSettings before the exception is logged.
            LoadDefaultSettings();
            FrameworkLog.GeneralLogger.Error(ex);
        }
    }
}
