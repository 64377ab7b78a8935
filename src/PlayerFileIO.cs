/*
 * Writes one player's data to a semicolon-separated text file or to an XML file, and reads such an
 * XML file back into a player. Both exports walk the player's attribute groups and positions with
 * reflection, so each public property of a group becomes a column or an element without a
 * hand-kept list. Import lifts any freeze on the player, loads the XML and walks it recursively;
 * each element's name, passed through TranslateName, and its parent's name decide which player
 * value is set. Import and export meet only in the element naming: attribute group elements are
 * named after the group's runtime type, and import finds its target by that name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Norvatec.Framework.GameObjects;
using System.Reflection;
using System.Xml;

/// <summary>
/// Holds three internal extension methods on Player. On failure each returns false with the caught
/// exception in the out parameter, so callers check the return value rather than catching.
/// </summary>
internal static class PlayerFileIO
{
    /// <summary>
    /// Maps an element name found in an import file to the player property name it stands for. Only
    /// TranslateName reads it, and it falls back to the element name itself when no entry matches.
    /// Keys use the default case-sensitive string comparer.
    /// </summary>
    private static Dictionary<string, string> editorAttNodeNames = new Dictionary<string, string>();

    /// <summary>
    /// Exports the player to a semicolon separated text file
    /// </summary>
    internal static bool ExportPlayerText(this Player player, string filePath, out Exception exception)
    {
        // Failures, including one while opening the file, land in the catch below, so errors reach
        // the caller only through the return value and the out exception.
        try
        {
            // The out parameter must be assigned on the success path; the catch overwrites it with
            // the thrown exception.
            exception = null;

            //connect to the file
            StreamWriter sw = new StreamWriter(filePath);

            // Each section is written as a title line, a header row, a value row whose fields
            // follow the header order, and an empty separator line. A reader of this file can
            // therefore pair headers and values by position.
            sw.WriteLine("Personal Information");
            sw.WriteLine("Name;ID;Nation;Born;Height;Weight;Value;Price;Int Caps;Int Goals;Sub Caps;Sub Goals");
            // Value and Price each get the text from CurrencyConverter.FormatWageText(false)
            // appended right after the number, with no separator. Born uses the current culture's
            // short date format, so the same player can produce different text on machines with
            // different regional settings.
            sw.WriteLine(player.DisplayedName + ";" + player.ID + ";" + player.Nation.Name + ";" + player.Born.ToShortDateString()
                + ";" + player.Height + ";" + player.Weight + ";" + player.Value + CurrencyConverter.FormatWageText(false) + ";" + player.AskValue + CurrencyConverter.FormatWageText(false)
                + ";" + player.IntCaps + ";" + player.IntGoals + ";" + player.U21Caps + ";" + player.U21Goals);

            sw.WriteLine("");

            sw.WriteLine("Ability");
            sw.WriteLine("CA;PA;Difference");
            // The third column is computed, not stored: PotentialAbility minus CurrentAbility, so
            // CA 120 and PA 150 give 30. It is negative when CA exceeds PA.
            sw.WriteLine(player.CurrentAbility + ";" + player.PotentialAbility + ";" + (player.PotentialAbility - player.CurrentAbility));

            sw.WriteLine("");

            sw.WriteLine("Reputation");
            sw.WriteLine("Home;World;Current");
            sw.WriteLine(player.HomeReputation + ";" + player.WorldReputation + ";" + player.CurrentReputation);

            sw.WriteLine("");

            sw.WriteLine("GK Attributes");
            // Headers and values are built in two parallel buffers so that the n-th header and the
            // n-th value come from the same property. Every entry, the last one included, ends
            // with a semicolon, so each row has a trailing separator.
            System.Text.StringBuilder sbValues = new System.Text.StringBuilder();
            System.Text.StringBuilder sbHeaders = new System.Text.StringBuilder();
            // The property list comes from the runtime type of the group object, so adding a
            // public property to that type adds a column here with no change to this method.
            // Unlike the XML export, an ID property is not skipped.
            PropertyInfo[] pi = player.GoalKeeperAttributes.GetType().GetProperties();
            for (int i = 0; i < pi.Length; i++)
            {
                PropertyInfo p = pi[i];
                // A null property value gives null from the conditional call, and null
                // concatenated with the separator is just the separator, so the column stays
                // aligned with its header.
                sbValues.Append(p.GetValue(player.GoalKeeperAttributes)?.ToString() + ";");
                sbHeaders.Append(p.Name + ";");
            }
            // The header row is written before the value row even though both buffers were filled
            // in the same loop.
            sw.WriteLine(sbHeaders);
            sw.WriteLine(sbValues);

            sw.WriteLine("");
            sw.WriteLine("Technical Attributes");
            // Fresh builders are needed for each section; reusing the old ones would prefix the
            // previous section's headers and values onto this one.
            sbValues = new System.Text.StringBuilder();
            sbHeaders = new System.Text.StringBuilder();
            pi = player.TechnicalAttributes.GetType().GetProperties();
            for (int i = 0; i < pi.Length; i++)
            {
                PropertyInfo p = pi[i];
                sbValues.Append(p.GetValue(player.TechnicalAttributes)?.ToString() + ";");
                sbHeaders.Append(p.Name + ";");
            }
            sw.WriteLine(sbHeaders);
            sw.WriteLine(sbValues);

            sw.WriteLine("");
            sw.WriteLine("Mental Attributes");
            sbValues = new System.Text.StringBuilder();
            sbHeaders = new System.Text.StringBuilder();
            pi = player.MentalAttributes.GetType().GetProperties();
            for (int i = 0; i < pi.Length; i++)
            {
                PropertyInfo p = pi[i];
                sbValues.Append(p.GetValue(player.MentalAttributes)?.ToString() + ";");
                sbHeaders.Append(p.Name + ";");
            }
            sw.WriteLine(sbHeaders);
            sw.WriteLine(sbValues);

            sw.WriteLine("");
            sw.WriteLine("Physical Attributes");
            sbValues = new System.Text.StringBuilder();
            sbHeaders = new System.Text.StringBuilder();
            pi = player.PhysicalAttributes.GetType().GetProperties();
            for (int i = 0; i < pi.Length; i++)
            {
                PropertyInfo p = pi[i];
                sbValues.Append(p.GetValue(player.PhysicalAttributes)?.ToString() + ";");
                sbHeaders.Append(p.Name + ";");
            }
            sw.WriteLine(sbHeaders);
            sw.WriteLine(sbValues);

            sw.WriteLine("");
            sw.WriteLine("Hidden Attributes");
            sbValues = new System.Text.StringBuilder();
            sbHeaders = new System.Text.StringBuilder();
            pi = player.HiddenAttributes.GetType().GetProperties();
            for (int i = 0; i < pi.Length; i++)
            {
                PropertyInfo p = pi[i];
                sbValues.Append(p.GetValue(player.HiddenAttributes)?.ToString() + ";");
                sbHeaders.Append(p.Name + ";");
            }
            sw.WriteLine(sbHeaders);
            sw.WriteLine(sbValues);

            sbValues = new System.Text.StringBuilder();
            sbHeaders = new System.Text.StringBuilder();
            sw.WriteLine("");
            sw.WriteLine("Personality Attributes");
            pi = player.PersonalityAttributes.GetType().GetProperties();
            for (int i = 0; i < pi.Length; i++)
            {
                PropertyInfo p = pi[i];
                sbValues.Append(p.GetValue(player.PersonalityAttributes)?.ToString() + ";");
                sbHeaders.Append(p.Name + ";");
            }
            sw.WriteLine(sbHeaders);
            sw.WriteLine(sbValues);

            sbValues = new System.Text.StringBuilder();
            sbHeaders = new System.Text.StringBuilder();
            sw.WriteLine("");
            sw.WriteLine("Positions");
            // Positions go through the same reflection walk, so every public property of the
            // positions object becomes one column.
            pi = player.Positions.GetType().GetProperties();
            for (int i = 0; i < pi.Length; i++)
            {
                PropertyInfo p = pi[i];
                sbValues.Append(p.GetValue(player.Positions)?.ToString() + ";");
                sbHeaders.Append(p.Name + ";");
            }
            sw.WriteLine(sbHeaders);
            sw.WriteLine(sbValues);

            sbValues = null;
            sbHeaders = null;

            // Closing flushes the buffered text to disk; the file is complete only once this call
            // returns.
            sw.Close();

            return true;
        }
        catch (Exception e)
        {
            // The file may already hold part of the output at this point; the caller gets only the
            // exception and a false result.
            exception = e;
            return false;
        }
    }

    /// <summary>
    /// Exports the player to an xml file
    /// </summary>
    internal static bool ExportPlayerXml(this Player player, string filePath, out Exception exception)
    {
        // As in the text export, any exception becomes a false result with the exception in the
        // out parameter.
        try
        {
            // The context supplies the current game date that goes into the General group.
            IGameEntity context = player.Context;
            exception = null;

            //Create XmlDocument
            XmlDocument doc = new XmlDocument();

            XmlElement docElement, gameRootElement, playerElement, groupElement, subElement, inputValueElement;
            PropertyInfo[] prop;
            Type type;

            // The document element is an ordinary element named xml with a version attribute, not
            // an XML declaration. Everything else hangs below it, giving xml > Player > General,
            // Attributes, Positions and PPMs. ImportPlayerXml starts its walk from this element's
            // children.
            docElement = doc.CreateElement("", "xml", "");
            docElement.SetAttribute("version", "1.0");
            doc.AppendChild(docElement);

            // DocumentElement is the element just appended, so gameRootElement and docElement
            // refer to the same node.
            gameRootElement = doc.DocumentElement;

            // The Player element is filled completely and attached to the root only at the end,
            // just before saving.
            playerElement = doc.CreateElement("Player");

            //General
            groupElement = doc.CreateElement("General");

            //Game date during export
            inputValueElement = doc.CreateElement("GameDate");
            // Day, month and year are joined with slashes and no zero padding, so day 5 of month 3
            // is written as 5/3 followed by the year. Import does not read this element back.
            inputValueElement.SetAttribute("Value", context.Timestamp.Day.ToString() + "/" + context.Timestamp.Month.ToString() + "/" + context.Timestamp.Year.ToString());
            groupElement.AppendChild(inputValueElement);

            //FMRTE version
            inputValueElement = doc.CreateElement("FMRTEVersion");
            inputValueElement.SetAttribute("Value", AppPaths.AssemblyVersion);
            groupElement.AppendChild(inputValueElement);

            // Each General value is an empty element carrying its text in a Value attribute.
            // Import reads back NationID, Born, caps, goals, the three reputations, CA, PA, Height
            // and Weight. It does not read Name, UID, Age, Price, PositionsString, GameDate or
            // FMRTEVersion.
            inputValueElement = doc.CreateElement("Name");
            inputValueElement.SetAttribute("Value", player.DisplayedName);
            groupElement.AppendChild(inputValueElement);

            inputValueElement = doc.CreateElement("UID");
            inputValueElement.SetAttribute("Value", player.ID.ToString() ?? "");
            groupElement.AppendChild(inputValueElement);

            inputValueElement = doc.CreateElement("NationID");
            // The nation is stored by its ID rather than its name, so import can look it up again
            // in the game context.
            inputValueElement.SetAttribute("Value", player.Nation.ID.ToString() ?? "");
            groupElement.AppendChild(inputValueElement);

            inputValueElement = doc.CreateElement("Born");
            // Born uses the current culture's short date format. Import accepts that only through
            // its culture-dependent fallback parse, so a file saved under one regional setting may
            // not reload the birth date under another.
            inputValueElement.SetAttribute("Value", player.Born.ToShortDateString() ?? "");
            groupElement.AppendChild(inputValueElement);

            inputValueElement = doc.CreateElement("Age");
            inputValueElement.SetAttribute("Value", player.Age.ToString() ?? "");
            groupElement.AppendChild(inputValueElement);

            inputValueElement = doc.CreateElement("IntCaps");
            inputValueElement.SetAttribute("Value", player.IntCaps.ToString() ?? "");
            groupElement.AppendChild(inputValueElement);

            inputValueElement = doc.CreateElement("IntGoals");
            inputValueElement.SetAttribute("Value", player.IntGoals.ToString() ?? "");
            groupElement.AppendChild(inputValueElement);

            inputValueElement = doc.CreateElement("U21Caps");
            inputValueElement.SetAttribute("Value", player.U21Caps.ToString() ?? "");
            groupElement.AppendChild(inputValueElement);

            inputValueElement = doc.CreateElement("U21Goals");
            inputValueElement.SetAttribute("Value", player.U21Goals.ToString() ?? "");
            groupElement.AppendChild(inputValueElement);

            inputValueElement = doc.CreateElement("WorldReputation");
            // The three reputations are written under their full names, which import accepts
            // alongside the shorter Rep forms.
            inputValueElement.SetAttribute("Value", player.WorldReputation.ToString() ?? "");
            groupElement.AppendChild(inputValueElement);

            inputValueElement = doc.CreateElement("HomeReputation");
            inputValueElement.SetAttribute("Value", player.HomeReputation.ToString() ?? "");
            groupElement.AppendChild(inputValueElement);

            inputValueElement = doc.CreateElement("CurrentReputation");
            inputValueElement.SetAttribute("Value", player.CurrentReputation.ToString() ?? "");
            groupElement.AppendChild(inputValueElement);

            inputValueElement = doc.CreateElement("PA");
            inputValueElement.SetAttribute("Value", player.PotentialAbility.ToString() ?? "");
            groupElement.AppendChild(inputValueElement);

            inputValueElement = doc.CreateElement("CA");
            inputValueElement.SetAttribute("Value", player.CurrentAbility.ToString() ?? "");
            groupElement.AppendChild(inputValueElement);

            inputValueElement = doc.CreateElement("Price");
            // Price carries AskValue as a plain number, without the currency text that the text
            // export appends.
            inputValueElement.SetAttribute("Value", player.AskValue.ToString() ?? "");
            groupElement.AppendChild(inputValueElement);

            inputValueElement = doc.CreateElement("Height");
            inputValueElement.SetAttribute("Value", player.Height.ToString() ?? "");
            groupElement.AppendChild(inputValueElement);

            inputValueElement = doc.CreateElement("Weight");
            inputValueElement.SetAttribute("Value", player.Weight.ToString() ?? "");
            groupElement.AppendChild(inputValueElement);

            inputValueElement = doc.CreateElement("PositionsString");
            // PositionsDesc can be null; in that case an empty Value is stored.
            inputValueElement.SetAttribute("Value", player.Positions.PositionsDesc ?? "");
            groupElement.AppendChild(inputValueElement);

            playerElement.AppendChild(groupElement);

            //Attributes
            groupElement = doc.CreateElement("Attributes");

            // Each attribute group becomes a sub-element named after the group's runtime type.
            // Import finds the player property by that same name and recognises only six group
            // names, so renaming a group type or property breaks the round trip.
            type = player.GoalKeeperAttributes.GetType();
            subElement = doc.CreateElement(type.Name);
            prop = type.GetProperties();
            for (int i = 0; i < prop.Length; i++)
            {
                PropertyInfo p = prop[i];
                // The ID property is left out here and in every group below, so a re-import never
                // finds an identifier element to write.
                if (!p.Name.Equals("ID"))
                {
                    inputValueElement = doc.CreateElement(p.Name);
                    // A null property value is stored as an empty Value attribute rather than
                    // leaving the attribute out.
                    inputValueElement.SetAttribute("Value", p.GetValue(player.GoalKeeperAttributes)?.ToString() ?? "");
                    subElement.AppendChild(inputValueElement);
                }
            }
            groupElement.AppendChild(subElement);

            type = player.TechnicalAttributes.GetType();
            subElement = doc.CreateElement(type.Name);
            prop = type.GetProperties();
            for (int i = 0; i < prop.Length; i++)
            {
                PropertyInfo p = prop[i];
                if (!p.Name.Equals("ID"))
                {
                    inputValueElement = doc.CreateElement(p.Name);
                    inputValueElement.SetAttribute("Value", p.GetValue(player.TechnicalAttributes)?.ToString() ?? "");
                    subElement.AppendChild(inputValueElement);
                }
            }
            groupElement.AppendChild(subElement);

            type = player.MentalAttributes.GetType();
            subElement = doc.CreateElement(type.Name);
            prop = type.GetProperties();
            for (int i = 0; i < prop.Length; i++)
            {
                PropertyInfo p = prop[i];
                if (!p.Name.Equals("ID"))
                {
                    inputValueElement = doc.CreateElement(p.Name);
                    inputValueElement.SetAttribute("Value", p.GetValue(player.MentalAttributes)?.ToString() ?? "");
                    subElement.AppendChild(inputValueElement);
                }
            }
            groupElement.AppendChild(subElement);

            type = player.PhysicalAttributes.GetType();
            subElement = doc.CreateElement(type.Name);
            prop = type.GetProperties();
            for (int i = 0; i < prop.Length; i++)
            {
                PropertyInfo p = prop[i];
                if (!p.Name.Equals("ID"))
                {
                    inputValueElement = doc.CreateElement(p.Name);
                    inputValueElement.SetAttribute("Value", p.GetValue(player.PhysicalAttributes)?.ToString() ?? "");
                    subElement.AppendChild(inputValueElement);
                }
            }
            groupElement.AppendChild(subElement);

            type = player.HiddenAttributes.GetType();
            subElement = doc.CreateElement(type.Name);
            prop = type.GetProperties();
            for (int i = 0; i < prop.Length; i++)
            {
                PropertyInfo p = prop[i];
                if (!p.Name.Equals("ID"))
                {
                    inputValueElement = doc.CreateElement(p.Name);
                    inputValueElement.SetAttribute("Value", p.GetValue(player.HiddenAttributes)?.ToString() ?? "");
                    subElement.AppendChild(inputValueElement);
                }
            }
            groupElement.AppendChild(subElement);

            type = player.PersonalityAttributes.GetType();
            subElement = doc.CreateElement(type.Name);
            prop = type.GetProperties();
            for (int i = 0; i < prop.Length; i++)
            {
                PropertyInfo p = prop[i];
                if (!p.Name.Equals("ID"))
                {
                    inputValueElement = doc.CreateElement(p.Name);
                    inputValueElement.SetAttribute("Value", p.GetValue(player.PersonalityAttributes)?.ToString() ?? "");
                    subElement.AppendChild(inputValueElement);
                }
            }
            groupElement.AppendChild(subElement);

            playerElement.AppendChild(groupElement);

            //Positions
            groupElement = doc.CreateElement("Positions");
            // Positions are written as one element per public property directly under the
            // Positions group, with no type-named sub-element. Import matches no Positions parent,
            // so these values are not read back.
            type = player.Positions.GetType();
            prop = type.GetProperties();
            for (int i = 0; i < prop.Length; i++)
            {
                PropertyInfo p = prop[i];
                if (!p.Name.Equals("ID"))
                {
                    inputValueElement = doc.CreateElement(p.Name);
                    inputValueElement.SetAttribute("Value", p.GetValue(player.Positions)?.ToString() ?? "");
                    groupElement.AppendChild(inputValueElement);
                }
            }
            playerElement.AppendChild(groupElement);

            //PPMs
            groupElement = doc.CreateElement("PPMs");
            // PreferedMoves is a bit field. It is written once as a whole number and then once per
            // bit.
            long ppm = player.PreferedMoves;

            inputValueElement = doc.CreateElement("PPMVal");
            inputValueElement.SetAttribute("Value", ppm.ToString() ?? "");
            groupElement.AppendChild(inputValueElement);

            // BitConverter.GetBytes yields the long's eight bytes in the machine's byte order, and
            // BitArray numbers bits from the lowest bit of the first byte. On a little-endian
            // machine, bit i of the array is therefore bit i of the number; a value of 5 gives
            // PPM0 = 1, PPM1 = 0 and PPM2 = 1.
            BitArray ppms = new BitArray(BitConverter.GetBytes(ppm));
            // Only the lowest 48 of the 64 bits are written, as PPM0 to PPM47; any higher bits
            // appear only inside PPMVal.
            for (int i = 0; i < 48; i++)
            {
                inputValueElement = doc.CreateElement("PPM" + i.ToString());

                if (ppms[i] == true)
                    inputValueElement.SetAttribute("Value", "1");
                else
                    inputValueElement.SetAttribute("Value", "0");

                groupElement.AppendChild(inputValueElement);
            }

            playerElement.AppendChild(groupElement);

            // Attaching the Player element is the last step before saving, which creates or
            // overwrites the file at filePath.
            gameRootElement.AppendChild(playerElement);

            //Save
            doc.Save(filePath);

            return true;
        }
        catch (Exception e)
        {
            // If the exception came before the save call, no file was touched, because the whole
            // document is built in memory first.
            exception = e;
            return false;
        }
    }

    /// <summary>
    /// Imports the player from an xml file. Doesn't use reflection to find the property that we should set, instead it does it manually
    /// </summary>
    internal static bool ImportPlayerXml(this Player player, string filePath, out Exception exception)
    {
        //Lifts the freeze on the player while importing, it is restored afterwards
        bool wasFrozen = FreezeManager.GetInstance().RemoveEntityFreeze(player, true);
        // The freeze was lifted before this try, so the finally below restores it on both the
        // success and the failure path.
        try
        {
            exception = null;

            XmlDocument doc = new XmlDocument();
            // With no resolver, external entities and DTDs referenced by the file are not fetched
            // while loading.
            doc.XmlResolver = null;
            doc.Load(filePath);

            // The walk starts at the children of the root element, so the root's own attributes,
            // such as the version written by ExportPlayerXml, are never applied.
            XmlNodeList xmlNl = doc.DocumentElement.ChildNodes;

            foreach (XmlNode xmlNode in xmlNl)
            {
                // Values are applied to the live player as each element is reached, in document
                // order. A later element for the same value overrides an earlier one.
                ImportPlayerNode(player, xmlNode);
            }

            return true;
        }
        catch (Exception e)
        {
            // Parse errors end up here before any value has changed, because the file is fully
            // loaded before the walk. Errors while applying single values are swallowed inside
            // ImportPlayerNode instead.
            exception = e;
            return false;
        }
        finally
        {
            // Only a player that was frozen before the import is frozen again, now holding the
            // imported values.
            if (wasFrozen)
                FreezeManager.GetInstance().FreezeEntity(player);
        }
    }

    /// <summary>
    /// Applies one element's attributes to the player, then recurses into its children depth first.
    /// Two names choose the target: the element's own name, passed through TranslateName, gives the
    /// value, and the parent element's name gives the group. Only the General group and the six
    /// attribute groups lead to a change; elements under Positions, PPMs or any other parent are
    /// walked but set nothing.
    /// </summary>
    private static void ImportPlayerNode(Player player, XmlNode node)
    {
        XmlAttributeCollection xmlAttCollection = node.Attributes;

        // Non-element nodes such as text or comments have no attribute collection, so they skip
        // this block and only reach the child walk below.
        if (xmlAttCollection != null)
        {
            // Each attribute is applied the same way, keyed by the element name rather than the
            // attribute name. An element with several attributes is therefore applied once per
            // attribute, and the last one that parses wins.
            foreach (XmlAttribute xmlAtt in node.Attributes)
            {
                try
                {
                    // The element name, not the attribute name, picks the property. TranslateName
                    // lets an alternative element name map onto a property name.
                    string xmlAttName = TranslateName(node.Name);

                    // This lookup uses the ordinary case-sensitive GetProperty, while the group
                    // checks below ignore case. An attribute group is therefore written back only
                    // when the parent name also matches the Player property name exactly.
                    PropertyInfo propInfo = player.GetType().GetProperty(node.ParentNode.Name);
                    // It stays null for General and for unknown parents, which keeps the
                    // reflection step below from running for them.
                    object propValue = null;

                    // For the six attribute groups, this chain picks the live group object. For
                    // the General group, it parses and assigns the value right here instead.
                    if (node.ParentNode.Name.Equals("GoalKeeperAttributes", StringComparison.InvariantCultureIgnoreCase))
                    {
                        propValue = player.GoalKeeperAttributes;
                    }
                    else
                    {
                        if (node.ParentNode.Name.Equals("TechnicalAttributes", StringComparison.InvariantCultureIgnoreCase))
                        {
                            propValue = player.TechnicalAttributes;
                        }
                        else
                        {
                            if (node.ParentNode.Name.Equals("MentalAttributes", StringComparison.InvariantCultureIgnoreCase))
                            {
                                propValue = player.MentalAttributes;
                            }
                            else
                            {
                                if (node.ParentNode.Name.Equals("PhysicalAttributes", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    propValue = player.PhysicalAttributes;
                                }
                                else
                                {
                                    if (node.ParentNode.Name.Equals("HiddenAttributes", StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        propValue = player.HiddenAttributes;
                                    }
                                    else
                                    {
                                        if (node.ParentNode.Name.Equals("PersonalityAttributes", StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            propValue = player.PersonalityAttributes;
                                        }
                                        else
                                        {
                                            if (node.ParentNode.Name.Equals("General", StringComparison.InvariantCultureIgnoreCase))
                                            {
                                                if (xmlAttName.Equals("NationID", StringComparison.InvariantCultureIgnoreCase))
                                                {
                                                    // A non-numeric NationID is ignored. A number
                                                    // replaces Nation with the result of searching the
                                                    // context's Nations for a matching ID.
                                                    if (int.TryParse(xmlAtt.Value, out int nationID))
                                                        player.Nation = player.Context.Nations.Find(x => x.ID == nationID);
                                                }
                                                else
                                                {
                                                    if (xmlAttName.Equals("Born", StringComparison.InvariantCultureIgnoreCase))
                                                    {
                                                        // Day-month-year with dashes and two-digit day
                                                        // and month is accepted, for example "05-03-1995",
                                                        // as is the current culture's date format.
                                                        // Text in any other form leaves Born unchanged.
                                                        if (DateTime.TryParseExact(xmlAtt.Value, "dd-MM-yyyy", null, System.Globalization.DateTimeStyles.None, out DateTime born)
                                                            || DateTime.TryParse(xmlAtt.Value, out born))
                                                            player.Born = born;
                                                    }
                                                    else
                                                    {
                                                        if (xmlAttName.Equals("IntCaps", StringComparison.InvariantCultureIgnoreCase))
                                                        {
                                                            // Caps, goals, height and weight are bytes, so only
                                                            // 0 to 255 is accepted. A value outside that range,
                                                            // or one that is not a number, leaves the current
                                                            // value unchanged.
                                                            if (byte.TryParse(xmlAtt.Value, out byte caps))
                                                                player.IntCaps = caps;
                                                        }
                                                        else
                                                        {
                                                            if (xmlAttName.Equals("IntGoals", StringComparison.InvariantCultureIgnoreCase))
                                                            {
                                                                if (byte.TryParse(xmlAtt.Value, out byte goals))
                                                                    player.IntGoals = goals;
                                                            }
                                                            else
                                                            {
                                                                if (xmlAttName.Equals("U21Caps", StringComparison.InvariantCultureIgnoreCase))
                                                                {
                                                                    if (byte.TryParse(xmlAtt.Value, out byte caps))
                                                                        player.U21Caps = caps;
                                                                }
                                                                else
                                                                {
                                                                    if (xmlAttName.Equals("U21Goals", StringComparison.InvariantCultureIgnoreCase))
                                                                    {
                                                                        if (byte.TryParse(xmlAtt.Value, out byte goals))
                                                                            player.U21Goals = goals;
                                                                    }
                                                                    else
                                                                    {
                                                                        if (xmlAttName.Equals("WorldRep", StringComparison.InvariantCultureIgnoreCase) || xmlAttName.Equals("WorldReputation", StringComparison.InvariantCultureIgnoreCase))
                                                                        {
                                                                            // Reputation is read only from elements whose
                                                                            // translated name is WorldRep, HomeRep or
                                                                            // CurrentRep, or the same with Reputation in
                                                                            // full. Each value must fit a short.
                                                                            if (short.TryParse(xmlAtt.Value, out short wr))
                                                                                player.WorldReputation = wr;
                                                                        }
                                                                        else
                                                                        {
                                                                            if (xmlAttName.Equals("HomeRep", StringComparison.InvariantCultureIgnoreCase) || xmlAttName.Equals("HomeReputation", StringComparison.InvariantCultureIgnoreCase))
                                                                            {
                                                                                if (short.TryParse(xmlAtt.Value, out short hr))
                                                                                    player.HomeReputation = hr;
                                                                            }
                                                                            else
                                                                            {
                                                                                if (xmlAttName.Equals("CurrentRep", StringComparison.InvariantCultureIgnoreCase) || xmlAttName.Equals("CurrentReputation", StringComparison.InvariantCultureIgnoreCase))
                                                                                {
                                                                                    if (short.TryParse(xmlAtt.Value, out short cr))
                                                                                        player.CurrentReputation = cr;
                                                                                }
                                                                                else
                                                                                {
                                                                                    // CA and PA must parse as a short; no further range
                                                                                    // check is applied here.
                                                                                    if (xmlAttName.Equals("CA", StringComparison.InvariantCultureIgnoreCase))
                                                                                    {
                                                                                        if (short.TryParse(xmlAtt.Value, out short ca))
                                                                                            player.CurrentAbility = ca;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (xmlAttName.Equals("PA", StringComparison.InvariantCultureIgnoreCase))
                                                                                        {
                                                                                            if (short.TryParse(xmlAtt.Value, out short pa))
                                                                                                player.PotentialAbility = pa;
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            if (xmlAttName.Equals("Height", StringComparison.InvariantCultureIgnoreCase))
                                                                                            {
                                                                                                if (byte.TryParse(xmlAtt.Value, out byte height))
                                                                                                    player.Height = height;
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                // Any other General element name, such as Name, UID
                                                                                                // or Age, matches no branch and is ignored.
                                                                                                if (xmlAttName.Equals("Weight", StringComparison.InvariantCultureIgnoreCase))
                                                                                                {
                                                                                                    if (byte.TryParse(xmlAtt.Value, out byte weight))
                                                                                                        player.Weight = weight;
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // A value is written into an attribute group only when both a Player property
                    // named after the parent and a group object were found.
                    if (propInfo != null)
                    {
                        if (propValue != null)
                        {
                            // Attribute values are read as sbyte, so only -128 to 127 parses. For
                            // example, "15" is set as 15, while "200" or "abc" leaves the
                            // attribute unchanged.
                            if (sbyte.TryParse(xmlAtt.Value, out sbyte propValueSb))
                            {
                                // The property is looked up on the declared type of the Player
                                // property, using the element name as given and matching case. If
                                // no such property exists, the lookup yields null and the call
                                // throws; if the property is not an sbyte, SetValue throws. Both
                                // are caught below, so that value is skipped.
                                propInfo.PropertyType.GetProperty(xmlAttName).SetValue(propValue, propValueSb);
                            }
                        }
                    }
                }
                catch
                {
                    //A value that can't be applied is skipped, the remaining ones are still imported
                }
            }
        }

        // Children are handled after this element's own attributes. A group element such as
        // GoalKeeperAttributes has no attributes itself and only passes its name on as the parent
        // of its value elements.
        if (node.HasChildNodes)
        {
            XmlNodeList xmlNl = node.ChildNodes;
            foreach (XmlNode subNode in xmlNl)
            {
                ImportPlayerNode(player, subNode);
            }
        }
    }

    /// <summary>
    /// Returns the property name mapped to an element name, or the element name unchanged when no
    /// mapping exists. Element names that already equal property names therefore need no entry.
    /// </summary>
    internal static string TranslateName(string nodeName)
    {
        if (editorAttNodeNames.TryGetValue(nodeName, out string propName))
        {
            return propName;
        }

        return nodeName;
    }
}
