/*
 * Keeps the shared list of per-position attribute weightings, reads and writes it as XML, and uses
 * it to score a player's current and potential rating for each general position. InitScout fills
 * GeneralPositions from the file in AppPaths.Current.RatingsPath, else from FallBackPath, else
 * from built-in weights, and the load and save methods record which file was used so the next
 * start picks it up. Each rating method walks every attribute group of a player and multiplies the
 * player's value by the position's weight. Ability-dependent attributes also gain from the gap
 * between potential and current ability, and the totals are divided by the position's stored
 * weight sums. Results are clamped to the range 0 to 99.99, and RatePlayerAcrossPositions keeps
 * the highest of each rating over all positions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Reflection;
using Norvatec.Framework.GameObjects;


namespace Norvatec.Framework.Scouting
{
    [Serializable]
    public static partial class Scout
    {   
        /// <summary>
        /// Ratings file that loadDefaultGeneralSettings loads when it exists; the built-in weights
        /// are constructed only if this file is absent.
        /// </summary>
        private static readonly string FallBackPath;
        /// <summary>
        /// Ratings file used whenever AppPaths.Current.RatingsPath is null or empty. Saving to
        /// exactly this path stores an empty RatingsPath, so the setting keeps meaning "use the
        /// default" rather than naming the file.
        /// </summary>
        private static readonly string DefaultPath;
        /// <summary>
        /// Scales the gap between potential and current ability before it is added to
        /// ability-dependent attributes. ComputeRatingBounds multiplies the gap by this factor and
        /// by 5, and ComputeStaticRatingBounds multiplies it by this factor and by an age factor.
        /// </summary>
        private static double AbilityImportance;
        /// <summary>
        /// Shared weightings, one entry per general position. InitScout replaces it with a new list
        /// and loadScoutSettingsXML replaces it with the deserialized one.
        /// RatePlayerForGeneralPosition appends any position it cannot find, so the next save
        /// writes that entry too.
        /// </summary>
        public static List<GeneralPosition> GeneralPositions;
        /// <summary>
        /// Blend factor for ScaleByPositionImportance: at 0 its result is the plain weight whatever
        /// the value, and at 1 it is proportional to the value over 20.
        /// </summary>
        private static double PositionImportance;
        
        #region Methods
        /// <summary>
        /// Saves the Ratings using XML.
        /// </summary>
        /// <param name="path">
        /// The full path to the file
        /// </param>
        /// <returns>
        /// true if saving went well
        /// </returns>
        public static bool saveScoutSettingsXML(string path)
        {
            bool retVal = false;

            try
            {
                // The Ratings folder under the settings folder is created whatever path is given.
                // The directory of path itself must already exist, or the StreamWriter throws and
                // the method returns false.
                DirectoryInfo dir = Directory.CreateDirectory(Path.Combine(AppPaths.SettingsFolder, "Ratings"));

                // Maxima are refreshed on every position before writing. A null GeneralPositions
                // throws here and ends in the catch with a false result.
                foreach (GeneralPosition w in GeneralPositions)
                {
                    w.calculateMaxs();
                }

                // XmlSerializer writes the whole list. A StreamWriter opened with just a path
                // overwrites an existing file rather than appending to it.
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(List<GeneralPosition>));
                using (System.IO.TextWriter textWriter = new StreamWriter(path))
                {
                    serializer.Serialize(textWriter, GeneralPositions);
                    textWriter.Close();
                }

                // Plain string equality is case-sensitive, so a differently cased or relative
                // spelling of DefaultPath is stored as an explicit RatingsPath.
                if(path == DefaultPath)
                {
                    AppPaths.Current.RatingsPath = String.Empty;
                }
                else
                {
                    AppPaths.Current.RatingsPath = path;
                }

                // Persists the chosen path so InitScout loads the same file on the next start.
                AppPaths.Current.Save();
                retVal = true;
            }
            catch (Exception ex)
            {
                // Failures are shown to the user and logged but never rethrown; callers only see
                // the false result.
                ErrorDialogs.ShowMessage(ex.Message);
                FrameworkLog.GeneralLogger.Error(ex);
                retVal = false;
            }

            return retVal;
        }


        /// <summary>
        /// Saves the Ratings.
        /// </summary>
        /// <param name="path">
        /// The full path to the file
        /// </param>
        /// <returns>
        /// true if saving went well
        /// </returns>
        public static bool saveScoutSettings(string path)
        {
            // Delegates to the XML writer; the binary saveScoutSettingsOLD is not reached from
            // here.
            return saveScoutSettingsXML(path);
        }

        /// <summary>
        /// Saves the Ratings. Uses Serializable
        /// </summary>
        /// <param name="path">
        /// The full path to the file
        /// </param>
        /// <returns>
        /// true if saving went well
        /// </returns>
        public static bool saveScoutSettingsOLD(string path)
        {
            bool retVal = false;

            try
            {
                DirectoryInfo dir = Directory.CreateDirectory(Path.Combine(AppPaths.SettingsFolder, "Ratings"));

                foreach (GeneralPosition w in GeneralPositions)
                {
                    w.calculateMaxs();
                }

                // Writes BinaryFormatter output, which loadScoutSettingsXML cannot load because it
                // expects XML.
                Stream stream = File.Open(path, FileMode.OpenOrCreate);
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf =
                    new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

                bf.Serialize(stream, GeneralPositions);
                stream.Close();
                // The path is recorded as in the XML saver, but AppPaths.Current.Save() is not
                // called here. The change stays in memory until settings are saved elsewhere.
                if(path == DefaultPath)
                {
                    AppPaths.Current.RatingsPath = String.Empty;
                }
                else
                {
                    AppPaths.Current.RatingsPath = path;
                }
                retVal = true;
            }
            catch (Exception ex)
            {
                ErrorDialogs.ShowMessage(ex.Message);
                FrameworkLog.GeneralLogger.Error(ex);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Saves to the stored RatingsPath, or to DefaultPath when none is stored.
        /// </summary>
        public static bool saveScoutSettings()
        {
            // Null and empty are both treated as "no file chosen" and map to DefaultPath.
            if (AppPaths.Current.RatingsPath == "" ||
                AppPaths.Current.RatingsPath == null)
            {
                return saveScoutSettings(DefaultPath);
            }
            else
            {
                return saveScoutSettings(AppPaths.Current.RatingsPath);
            }
        }

        /// <summary>
        /// Replaces GeneralPositions with the list read from path and remembers path as the ratings
        /// file. On any failure it reports the error and returns false instead of throwing.
        /// </summary>
        public static bool loadScoutSettingsXML(string path)
        {
            bool retVal = false;
            try
            {
                // StreamReader throws for a missing or unreadable file. That lands in the catch,
                // so a bad path yields false without touching GeneralPositions.
                using (System.IO.TextReader textReader = new StreamReader(path))
                {
                    System.Xml.Serialization.XmlSerializer deserializer = new System.Xml.Serialization.XmlSerializer(typeof(List<GeneralPosition>));
                    // The loaded list replaces the shared one outright; nothing from the previous
                    // list is kept or merged.
                    GeneralPositions = (List<GeneralPosition>)deserializer.Deserialize(textReader);
                    textReader.Close();
                    // Maxima are recomputed so the sums used by the rating methods are derived
                    // from the weights just read.
                    foreach (var gen in GeneralPositions)
                    {
                        gen.calculateMaxs();
                    }
                }

                // This path comparison ignores case, unlike the savers. Loading DefaultPath stores
                // it as an explicit RatingsPath instead of the empty string the savers use.
                // Settings are saved only when the stored path actually changes.
                if (!string.IsNullOrEmpty(path) && (AppPaths.Current.RatingsPath is null || !AppPaths.Current.RatingsPath.Equals(path, StringComparison.InvariantCultureIgnoreCase)) )
                {
                    AppPaths.Current.RatingsPath = path;
                    AppPaths.Current.Save();
                }

                retVal = true;
            }
            catch (Exception ex)
            {
                // If deserialization succeeded but a later step threw, GeneralPositions already
                // holds the new list when false is returned.
                ErrorDialogs.ShowMessage(ex.Message);
                FrameworkLog.GeneralLogger.Error(ex);
                retVal = false;
            }

            return retVal;
        }

        public static bool loadScoutSettings(string path)
        {
            return loadScoutSettingsXML(path);
        }

        public static bool loadScoutSettings()
        {
            // Mirrors the parameterless save: a null or empty RatingsPath means DefaultPath.
            if (AppPaths.Current.RatingsPath == "" ||
                AppPaths.Current.RatingsPath == null)
            {
                return loadScoutSettings(DefaultPath);
            }
            else
            {
                return loadScoutSettings(AppPaths.Current.RatingsPath);
            }
        }

        /// <summary>
        /// Initializes the Scouting functions by setting the configuration values
        /// </summary>
        public static void InitScout()
        {
            // The list is reset before loading. A file that fails to parse is reported inside
            // loadScoutSettingsXML, which returns false rather than throwing, and the defaults
            // are then loaded instead.
            GeneralPositions = new List<GeneralPosition>();
            string ratingsPath = AppPaths.Current.RatingsPath;
            
            // With no stored path, the method goes straight to FallBackPath or the built-in
            // weights.
            if (ratingsPath == "" || ratingsPath == null)
            {
                loadDefaultGeneralSettings();
            }
            else
            {
                try
                {
                    // If the stored path's file no longer exists, the method falls back to the
                    // defaults without an error dialog. If FallBackPath then loads, the stored
                    // RatingsPath is replaced by FallBackPath.
                    if (File.Exists(ratingsPath))
                    {
                        if (!loadScoutSettings(ratingsPath))
                        {
                            // A load that fails after deserializing may leave entries in the list.
                            // The list is reset so the defaults are not appended to those entries.
                            GeneralPositions = new List<GeneralPosition>();
                            loadDefaultGeneralSettings();
                        }
                    }
                    else
                    {
                        loadDefaultGeneralSettings();
                    }
                }
                catch (Exception)
                {
                    // Anything thrown inside the block also falls back to the defaults instead of
                    // escaping InitScout.
                    loadDefaultGeneralSettings();
                }
            }
        }

        /// <summary>
        /// Supplies weightings when no usable ratings file is stored, either from FallBackPath or
        /// by building them in code.
        /// </summary>
        public static void loadDefaultGeneralSettings()
        {
            // Loading FallBackPath goes through loadScoutSettingsXML, which records it as
            // RatingsPath and saves settings. If that load fails, the list stays as the caller
            // left it and the built-in weights are not used.
            if (File.Exists(FallBackPath))
            {
                loadScoutSettings(FallBackPath);
            }
            else
            {
                // Only the goalkeeper gets explicit weights here. Weights are signed values, and
                // Eccentricity is the one negative weight set.
                GeneralPosition t = new GeneralPosition();
                //GOALKEEPER
                t.GoalKeeperAttributes.Communication.Value = 60;
                t.GoalKeeperAttributes.Eccentricity.Value = -20;
                t.GoalKeeperAttributes.Handling.Value = 100;
                t.GoalKeeperAttributes.OneOnOnes.Value = 40;
                t.GoalKeeperAttributes.Reflexes.Value = 100;
                t.MentalAttributes.Composure.Value = 10;
                t.MentalAttributes.Concentration.Value = 40;
                t.Position = EnumPlayerGeneralPositions.GK;
                t.GoalKeeperAttributes.AerialAbility.Value = 40;
                t.GoalKeeperAttributes.CommandOfArea.Value = 40;
                t.GoalKeeperAttributes.RushingOut.Value = 0;
                t.GoalKeeperAttributes.TendencyToPunch.Value = 0;
                t.GoalKeeperAttributes.Throwing.Value = 0;
                t.GoalKeeperAttributes.Kicking.Value = 0;
                t.PhysicalAttributes.Agility.Value = 40;
                t.PhysicalAttributes.Balance.Value = 10;
                t.PhysicalAttributes.Jumping.Value = 60;
                t.PhysicalAttributes.LeftFoot.Value = 0;
                t.PhysicalAttributes.NaturalFitness.Value = 10;
                // NaturalFitness is kept off the ability-gap bonus, so it counts at its current
                // value in both the actual and the potential rating.
                t.PhysicalAttributes.NaturalFitness.AbilityDependent = false;
                t.PhysicalAttributes.Pace.Value = 0;
                t.PhysicalAttributes.RightFoot.Value = 0;
                t.PhysicalAttributes.Stamina.Value = 0;
                t.PhysicalAttributes.Strength.Value = 20;
                // Entries are added to the existing GeneralPositions rather than a fresh list, so
                // callers reset it first as InitScout does; a null list throws here.
                GeneralPositions.Add(t);
                // Twelve positions are registered in all: GK, built above, plus the eleven added
                // here. This order decides ties in RatePlayerAcrossPositions.
                GeneralPositions.Add(new GeneralPosition(EnumPlayerGeneralPositions.AM));
                GeneralPositions.Add(new GeneralPosition(EnumPlayerGeneralPositions.CB));
                GeneralPositions.Add(new GeneralPosition(EnumPlayerGeneralPositions.DM));
                GeneralPositions.Add(new GeneralPosition(EnumPlayerGeneralPositions.FB));
                GeneralPositions.Add(new GeneralPosition(EnumPlayerGeneralPositions.FS));
                GeneralPositions.Add(new GeneralPosition(EnumPlayerGeneralPositions.M));
                GeneralPositions.Add(new GeneralPosition(EnumPlayerGeneralPositions.SW));
                GeneralPositions.Add(new GeneralPosition(EnumPlayerGeneralPositions.TS));
                GeneralPositions.Add(new GeneralPosition(EnumPlayerGeneralPositions.WB));
                GeneralPositions.Add(new GeneralPosition(EnumPlayerGeneralPositions.WG));
                GeneralPositions.Add(new GeneralPosition(EnumPlayerGeneralPositions.WM));

                // t is already in the list, but these assignments still reach the goalkeeper entry
                // because the list holds that same object.
                t.MentalAttributes.Leadership.Value = 20;
                t.MentalAttributes.OffTheBall.Value = 0;
                t.MentalAttributes.Anticipation.Value = 10;
                t.MentalAttributes.Bravery.Value = 40;

                t.MentalAttributes.Aggression.Value = 0;
                // Aggression, Determination and Flair are also kept off the ability-gap bonus,
                // like NaturalFitness.
                t.MentalAttributes.Aggression.AbilityDependent = false;
                t.MentalAttributes.Decisions.Value = 20;
                t.MentalAttributes.Determination.Value = 0;
                t.MentalAttributes.Flair.Value = 0;

                t.MentalAttributes.Vision.Value = 0;
                t.MentalAttributes.Positioning.Value = 80;
                t.MentalAttributes.Teamwork.Value = 20;
                t.MentalAttributes.Workrate.Value = 0;
                t.MentalAttributes.Determination.AbilityDependent = false;
                t.MentalAttributes.Flair.Value = 0;
                t.MentalAttributes.Flair.AbilityDependent = false;


                t.PhysicalAttributes.Acceleration.Value = 20;
                t.PhysicalAttributes.Agility.Value = 40;

                // The ratings divide by the sums of the weights, as a loaded file has them.
                foreach (GeneralPosition w in GeneralPositions)
                {
                    w.calculateMaxs();
                }
            }
        }

        /// <summary>
        /// Rates a Player against one position by reflection. Every public property of each player
        /// attribute group must have a same-named ScoutAttribute property on the position's
        /// matching group. Each player value must unbox as sbyte, or the lookup or cast throws. The
        /// position's maxima are refreshed here before its sums are read.
        /// </summary>
        internal static void ComputeRatingBounds(Player player, GeneralPosition generalPosition, out double actualRating, out double potentialRating)
        {
            // The sums and counts split contributions by sign: valImposter, valNeg, posValue and
            // negValue build the actual rating, and the weight sums and counts build the potential
            // rating.
            double valImposter = 0;
            double valNeg = 0;
            double valWeight = 0;
            double diffWeight = 0;
            byte posValue = 0;
            byte negValue = 0;
            byte posWeight = 0;
            byte negWeight = 0;
            // Gap between potential and current ability. It is negative when current exceeds
            // potential, which then lowers every ability-dependent term before weighting.
            short tempValue2 = (short)(player.PotentialAbility - player.CurrentAbility);

            generalPosition.calculateMaxs();
            int sumNegative = generalPosition.SumNegativeValues;
            int sumPositive = generalPosition.SumPositiveValues;

            // The six loops below differ only in the group they visit: goalkeeper, technical,
            // hidden, mental, physical and personality.
            foreach (PropertyInfo propPlayersGoalKeeperAttributesInfo in player.GoalKeeperAttributes.GetType().GetProperties())
            {
                ScoutAttribute tempAttribute = (ScoutAttribute)generalPosition.GoalKeeperAttributes.GetType().GetProperty(propPlayersGoalKeeperAttributesInfo.Name).GetValue(generalPosition.GoalKeeperAttributes, null);
                int tempValue = (sbyte)propPlayersGoalKeeperAttributesInfo.GetValue(player.GoalKeeperAttributes, null);
                // Attribute values are multiplied by 5 before weighting, so a value of 12 becomes
                // 60.
                tempValue *= 5;

                double tempI = 0;
                // Example: value 12 (60 after scaling), weight 40, gap 20 and AbilityImportance
                // 0.1 give tempI = (60 + 20 * 0.1 * 5) * 40 = 2800 for the potential sums. diffI
                // below is 40 * 60 = 2400 for the actual sums.
                if (tempAttribute.AbilityDependent)
                {
                    tempI = tempValue + (tempValue2 * AbilityImportance * 5);
                    tempI *= tempAttribute.Value;
                }
                else
                {
                    tempI = tempAttribute.Value * tempValue;
                }


                // tempI feeds the potential rating: positive terms go into valWeight and negative
                // terms into diffWeight, and counts are kept for the share calculation. A zero
                // term is counted in neither.
                if (tempI > 0)
                {
                    valWeight += tempI;
                    posWeight++;
                }
                else if (tempI < 0)
                {
                    diffWeight += tempI;
                    negWeight++;
                }
                // diffI is the same product without the gap bonus, and it feeds the actual rating
                // through valImposter and valNeg.
                double diffI = tempAttribute.Value * tempValue;
                if (diffI > 0)
                {
                    valImposter += diffI;
                    posValue++;
                }
                else if (diffI < 0)
                {
                    valNeg += diffI;
                    negValue++;
                }
            }

            foreach (PropertyInfo propPlayersTacticalInfo in player.TechnicalAttributes.GetType().GetProperties())
            {
                ScoutAttribute tempAttribute = (ScoutAttribute)generalPosition.TechnicalAttributes.GetType().GetProperty(propPlayersTacticalInfo.Name).GetValue(generalPosition.TechnicalAttributes, null);
                int tempValue = (sbyte)propPlayersTacticalInfo.GetValue(player.TechnicalAttributes, null);
                tempValue *= 5;

                double tempI = 0;
                if (tempAttribute.AbilityDependent)
                {
                    tempI = tempValue + (tempValue2 * AbilityImportance * 5);
                    tempI *= tempAttribute.Value;
                }
                else
                {
                    tempI = tempAttribute.Value * tempValue;
                }

                if (tempI > 0)
                {
                    valWeight += tempI;
                    posWeight++;
                }
                else if (tempI < 0)
                {
                    diffWeight += tempI;
                    negWeight++;
                }
                double diffI = tempAttribute.Value * tempValue;
                if (diffI > 0)
                {
                    valImposter += diffI;
                    posValue++;
                }
                else if (diffI < 0)
                {
                    valNeg += diffI;
                    negValue++;
                }
            }

            foreach (PropertyInfo propPlayersHiddenAttributeInfo in player.HiddenAttributes.GetType().GetProperties())
            {
                ScoutAttribute tempAttribute = (ScoutAttribute)generalPosition.HiddenAttributes.GetType().GetProperty(propPlayersHiddenAttributeInfo.Name).GetValue(generalPosition.HiddenAttributes, null);
                int tempValue = (sbyte)propPlayersHiddenAttributeInfo.GetValue(player.HiddenAttributes, null);
                tempValue *= 5;

                double tempI = 0;
                if (tempAttribute.AbilityDependent)
                {
                    tempI = tempValue + (tempValue2 * AbilityImportance * 5);
                    tempI *= tempAttribute.Value;
                }
                else
                {
                    tempI = tempAttribute.Value * tempValue;
                }

                if (tempI > 0)
                {
                    valWeight += tempI;
                    posWeight++;
                }
                else if (tempI < 0)
                {
                    diffWeight += tempI;
                    negWeight++;
                }
                double diffI = tempAttribute.Value * tempValue;
                if (diffI > 0)
                {
                    valImposter += diffI;
                    posValue++;
                }
                else if (diffI < 0)
                {
                    valNeg += diffI;
                    negValue++;
                }
            }

            foreach (PropertyInfo propPlayersMentalInfo in player.MentalAttributes.GetType().GetProperties())
            {
                ScoutAttribute tempAttribute = (ScoutAttribute)generalPosition.MentalAttributes.GetType().GetProperty(propPlayersMentalInfo.Name).GetValue(generalPosition.MentalAttributes, null);
                int tempValue = (sbyte)propPlayersMentalInfo.GetValue(player.MentalAttributes, null);
                tempValue *= 5; 

                double tempI = 0;
                if (tempAttribute.AbilityDependent)
                {
                    tempI = tempValue + (tempValue2 * AbilityImportance * 5);
                    tempI *= tempAttribute.Value;
                }
                else
                {
                    tempI = tempAttribute.Value * tempValue;
                }

                if (tempI > 0)
                {
                    valWeight += tempI;
                    posWeight++;
                }
                else if (tempI < 0)
                {
                    diffWeight += tempI;
                    negWeight++;
                }
                double diffI = tempAttribute.Value * tempValue;
                if (diffI > 0)
                {
                    valImposter += diffI;
                    posValue++;
                }
                else if (diffI < 0)
                {
                    valNeg += diffI;
                    negValue++;
                }
            }

            foreach (PropertyInfo propPlayersPhysicalInfo in player.PhysicalAttributes.GetType().GetProperties())
            {
                ScoutAttribute tempAttribute = (ScoutAttribute)generalPosition.PhysicalAttributes.GetType().GetProperty(propPlayersPhysicalInfo.Name).GetValue(generalPosition.PhysicalAttributes, null);
                int tempValue = (sbyte)propPlayersPhysicalInfo.GetValue(player.PhysicalAttributes, null);
                tempValue *= 5;

                double tempI = 0;
                if (tempAttribute.AbilityDependent)
                {
                    tempI = tempValue + (tempValue2 * AbilityImportance * 5);
                    tempI *= tempAttribute.Value;
                }
                else
                {
                    tempI = tempAttribute.Value * tempValue;
                }

                if (tempI > 0)
                {
                    valWeight += tempI;
                    posWeight++;
                }
                else if (tempI < 0)
                {
                    diffWeight += tempI;
                    negWeight++;
                }
                double diffI = tempAttribute.Value * tempValue;
                if (diffI > 0)
                {
                    valImposter += diffI;
                    posValue++;
                }
                else if (diffI < 0)
                {
                    valNeg += diffI;
                    negValue++;
                }
            }

            foreach (PropertyInfo propPlayersPersonalityInfo in player.PersonalityAttributes.GetType().GetProperties())
            {
                ScoutAttribute tempAttribute = (ScoutAttribute)generalPosition.PersonalityAttributes.GetType().GetProperty(propPlayersPersonalityInfo.Name).GetValue(generalPosition.PersonalityAttributes, null);
                int tempValue = (sbyte)propPlayersPersonalityInfo.GetValue(player.PersonalityAttributes, null);
                tempValue *= 5;

                double tempI = 0;
                if (tempAttribute.AbilityDependent)
                {
                    tempI = tempValue + (tempValue2 * AbilityImportance * 5);
                    tempI *= tempAttribute.Value;
                }
                else
                {
                    tempI = tempAttribute.Value * tempValue;
                }

                if (tempI > 0)
                {
                    valWeight += tempI;
                    posWeight++;
                }
                else if (tempI < 0)
                {
                    diffWeight += tempI;
                    negWeight++;
                }
                double diffI = tempAttribute.Value * tempValue;
                if (diffI > 0)
                {
                    valImposter += diffI;
                    posValue++;
                }
                else if (diffI < 0)
                {
                    valNeg += diffI;
                    negValue++;
                }
            }

            // Each sum is divided by the position's positive or negative weight sum. A zero sum
            // yields infinity or NaN rather than an exception, because the dividend is a double.
            double valF = valImposter / sumPositive;
            double valI = valNeg / sumNegative;
            // These are the shares of positive and negative contributions in percent: 3 positive
            // and 1 negative give 75 and 25. With no contributions the division is 0/0, which
            // gives NaN and fails every comparison below.
            double valPerc = (double)(posValue * 100) / (posValue + negValue);
            double valNegPerc = (double)(negValue * 100) / (posValue + negValue);

            double valT = 0.0;
            // The actual branch is chosen by valPerc, as the potential branch below is chosen by
            // weightPerc. With no contributions of either sign, valT stays 0.
            if (valNegPerc > 0 && valPerc > 0)
            {
                // Example: valF 0.9, valPerc 75, valI 0.2 and valNegPerc 25 give 67.5 - 5 = 62.5.
                valT = valF * valPerc - valI * valNegPerc;
            }
            else if (valNegPerc > 0)
            {
                valT = -(valI * valNegPerc);
            }
            else if (valPerc > 0)
            {
                valT = valF * valPerc;
            }

            // The potential side uses the same combination, built from the gap-weighted sums and
            // their own counts.
            double valW = valWeight / sumPositive;
            double valD = diffWeight / sumNegative;
            double weightPerc = (double)(posWeight * 100) / (posWeight + negWeight);
            double negWeightPerc = (double)(negWeight * 100) / (posWeight + negWeight);

            double valP = 0.0;
            if (negWeightPerc > 0 && weightPerc > 0)
            {
                valP = valW * weightPerc - valD * negWeightPerc;
            }
            else if (negWeightPerc > 0)
            {
                valP = -(valD * negWeightPerc);
            }
            else if (weightPerc > 0)
            {
                valP = valW * weightPerc;
            }

            // Clamp: 100 or more, including positive infinity, becomes 99.99. Values strictly
            // between 0 and 100 pass through, and zero, negatives and NaN become 0.
            if (valP >= 100)
            {
                potentialRating = 99.99;
            }
            else
            {
                if (valP > 0 && valP < 100)
                {
                potentialRating = valP;
                }
                else
                {
                potentialRating = 0;
                }
            }

            // The actual rating uses the same clamp.
            if (valT >= 100)
            {
                actualRating = 99.99;
            }
            else
            {
                    if (valT > 0 && valT < 100)
                    {
                    actualRating = valT;
                    }
                    else
                    {
                    actualRating = 0;
                    }
            }
        }

        /// <summary>
        /// Adds one attribute's contribution to four running sums. Only positive weights
        /// contribute; a weight of zero or below is skipped, so the two negative sums receive a
        /// term only when attributeValue itself is negative. A null attribute shows a message and
        /// adds nothing.
        /// </summary>
        internal static void AccumulateAttributeWeight(int attributeValue, ScoutAttribute scoutAttribute, double abilityBonus, ref double regularNegative, ref double regularTotal, ref double weightedNegative, ref double weightedTotal)
        {
            if (scoutAttribute == null)
            { ErrorDialogs.ShowMessage("valWeight = null"); }

            else
            {
                sbyte tempValue = scoutAttribute.Value;
                if (tempValue > 0)
                {
                    int tempValue2 = attributeValue;
                    tempValue2 *= 5;
                    double tempI = 0;

                    if (scoutAttribute.AbilityDependent)
                    {
                        // The scaled value plus the bonus is capped at 100 before weighting. For
                        // value 18 (90 after scaling), a bonus of 15 gives 105, so the term is 100
                        // times the weight; a bonus of 5 gives 95 times the weight.
                        tempI = tempValue2 + abilityBonus;
                        if (tempI > 100)
                        {
                            tempI = 100 * scoutAttribute.Value;
                        }
                        else
                        {
                            tempI *= scoutAttribute.Value;
                        }
                    }
                    else
                    {
                        tempI = scoutAttribute.Value * tempValue2;
                    }

                    // The weighted total includes negative terms as well; the negative sum tracks
                    // them a second time on their own.
                    weightedTotal += tempI;
                    if (tempI < 0)
                    {
                        weightedNegative += tempI;
                    }

                    // The regular term is the weight times the scaled value with no bonus: weight
                    // 40 and value 12 give 2400.
                    double tempReg = scoutAttribute.Value * tempValue2;

                    regularTotal += tempReg;
                    if (tempReg < 0)
                    {
                        regularNegative += tempReg;
                    }
                }
            }
        }

        /// <summary>
        /// Rates a PlayerStatic against one position with one AccumulateAttributeWeight call per
        /// named attribute. Unlike ComputeRatingBounds, it does not call calculateMaxs and reads
        /// SumPositiveValues as it stands. The loaders and the built-in defaults call calculateMaxs
        /// on every list entry. A null position yields -1 for both ratings.
        /// </summary>
        internal static void ComputeStaticRatingBounds(ref PlayerStatic player, GeneralPosition generalPosition, out double actualRating, out double potentialRating)
        {
            short tempValue2 = (short)(player.PA - player.CA);

            double valNeg = 0;
            double valPos = 0;
            double valWeight = 0;
            double diffWeight = 0;

            if (generalPosition == null)
            {
                actualRating = -1;
                potentialRating = -1;
                return;
            }

            int posValue = generalPosition.SumPositiveValues;

            // This bonus is added to each scaled ability-dependent value. Unlike in
            // ComputeRatingBounds, it is not multiplied by 5.
            double effAttrPerc = tempValue2 * AbilityImportance;
            double permanence = 1;

            // Each year past AgePeak removes 0.35 of the bonus: age 30 with peak 28 keeps 1 - 2 *
            // 0.35 = 0.3 of it. Three years past the peak gives 1 - 1.05 = -0.05, so the bonus is
            // dropped.
            if (player.Age > generalPosition.AgePeak)
            {
                permanence -= (player.Age - generalPosition.AgePeak) * 0.35;
            }

            if (permanence >= 0)
            {
                effAttrPerc *= permanence;
            }
            else
            {
                effAttrPerc = 0;
            }

            // Arguments bind by position: valPos receives regularNegative, valWeight regularTotal,
            // diffWeight weightedNegative and valNeg weightedTotal. Every attribute is listed by
            // name, so a new attribute takes part only once a line is added here.
            AccumulateAttributeWeight((int)player.GoalKeeperAttributes.AerialAbility, generalPosition.GoalKeeperAttributes.AerialAbility, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.GoalKeeperAttributes.CommandOfArea, generalPosition.GoalKeeperAttributes.CommandOfArea, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.GoalKeeperAttributes.Communication, generalPosition.GoalKeeperAttributes.Communication, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.GoalKeeperAttributes.Eccentricity, generalPosition.GoalKeeperAttributes.Eccentricity, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.GoalKeeperAttributes.Handling, generalPosition.GoalKeeperAttributes.Handling, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.GoalKeeperAttributes.Kicking, generalPosition.GoalKeeperAttributes.Kicking, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.GoalKeeperAttributes.OneOnOnes, generalPosition.GoalKeeperAttributes.OneOnOnes, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.GoalKeeperAttributes.Reflexes, generalPosition.GoalKeeperAttributes.Reflexes, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.GoalKeeperAttributes.RushingOut, generalPosition.GoalKeeperAttributes.RushingOut, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.GoalKeeperAttributes.TendencyToPunch, generalPosition.GoalKeeperAttributes.TendencyToPunch, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.GoalKeeperAttributes.Throwing, generalPosition.GoalKeeperAttributes.Throwing, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.TechnicalAttributes.Corners, generalPosition.TechnicalAttributes.Corners, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.TechnicalAttributes.Crossing, generalPosition.TechnicalAttributes.Crossing, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.TechnicalAttributes.Dribbling, generalPosition.TechnicalAttributes.Dribbling, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.TechnicalAttributes.Finishing, generalPosition.TechnicalAttributes.Finishing, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.TechnicalAttributes.FirstTouch, generalPosition.TechnicalAttributes.FirstTouch, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.TechnicalAttributes.Freekicks, generalPosition.TechnicalAttributes.Freekicks, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.TechnicalAttributes.Heading, generalPosition.TechnicalAttributes.Heading, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.TechnicalAttributes.LongShots, generalPosition.TechnicalAttributes.LongShots, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.TechnicalAttributes.Longthrows, generalPosition.TechnicalAttributes.Longthrows, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.TechnicalAttributes.Marking, generalPosition.TechnicalAttributes.Marking, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.TechnicalAttributes.Passing, generalPosition.TechnicalAttributes.Passing, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.TechnicalAttributes.PenaltyTaking, generalPosition.TechnicalAttributes.PenaltyTaking, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.TechnicalAttributes.Tackling, generalPosition.TechnicalAttributes.Tackling, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.TechnicalAttributes.Technique, generalPosition.TechnicalAttributes.Technique, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.HiddenAttributes.Consistency, generalPosition.HiddenAttributes.Consistency, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.HiddenAttributes.Dirtiness, generalPosition.HiddenAttributes.Dirtiness, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.HiddenAttributes.ImportantMatches, generalPosition.HiddenAttributes.ImportantMatches, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.HiddenAttributes.InjuryProness, generalPosition.HiddenAttributes.InjuryProness, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.HiddenAttributes.Versatility, generalPosition.HiddenAttributes.Versatility, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.MentalAttributes.Aggression, generalPosition.MentalAttributes.Aggression, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.MentalAttributes.Anticipation, generalPosition.MentalAttributes.Anticipation, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.MentalAttributes.Bravery, generalPosition.MentalAttributes.Bravery, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.MentalAttributes.Composure, generalPosition.MentalAttributes.Composure, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.MentalAttributes.Concentration, generalPosition.MentalAttributes.Concentration, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.MentalAttributes.Vision, generalPosition.MentalAttributes.Vision, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.MentalAttributes.Decisions, generalPosition.MentalAttributes.Decisions, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.MentalAttributes.Determination, generalPosition.MentalAttributes.Determination, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.MentalAttributes.Flair, generalPosition.MentalAttributes.Flair, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.MentalAttributes.Leadership, generalPosition.MentalAttributes.Leadership, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.MentalAttributes.OffTheBall, generalPosition.MentalAttributes.OffTheBall, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.MentalAttributes.Positioning, generalPosition.MentalAttributes.Positioning, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.MentalAttributes.Teamwork, generalPosition.MentalAttributes.Teamwork, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.MentalAttributes.Workrate, generalPosition.MentalAttributes.Workrate, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.PhysicalAttributes.Acceleration, generalPosition.PhysicalAttributes.Acceleration, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.PhysicalAttributes.Agility, generalPosition.PhysicalAttributes.Agility, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.PhysicalAttributes.Balance, generalPosition.PhysicalAttributes.Balance, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.PhysicalAttributes.Jumping, generalPosition.PhysicalAttributes.Jumping, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.PhysicalAttributes.LeftFoot, generalPosition.PhysicalAttributes.LeftFoot, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.PhysicalAttributes.NaturalFitness, generalPosition.PhysicalAttributes.NaturalFitness, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.PhysicalAttributes.Pace, generalPosition.PhysicalAttributes.Pace, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.PhysicalAttributes.RightFoot, generalPosition.PhysicalAttributes.RightFoot, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.PhysicalAttributes.Stamina, generalPosition.PhysicalAttributes.Stamina, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.PhysicalAttributes.Strength, generalPosition.PhysicalAttributes.Strength, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.PersonalityAttributes.Adaptability, generalPosition.PersonalityAttributes.Adaptability, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.PersonalityAttributes.Ambition, generalPosition.PersonalityAttributes.Ambition, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.PersonalityAttributes.Controversy, generalPosition.PersonalityAttributes.Controversy, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.PersonalityAttributes.Loyalty, generalPosition.PersonalityAttributes.Loyalty, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.PersonalityAttributes.Pressure, generalPosition.PersonalityAttributes.Pressure, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.PersonalityAttributes.Professional, generalPosition.PersonalityAttributes.Professional, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.PersonalityAttributes.Sportsmanship, generalPosition.PersonalityAttributes.Sportsmanship, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            AccumulateAttributeWeight((int)player.PersonalityAttributes.Temperament, generalPosition.PersonalityAttributes.Temperament, effAttrPerc, ref valPos, ref valWeight, ref diffWeight, ref valNeg);
            // valWeight becomes the regular total plus the regular negatives, and valNeg the
            // weighted total plus the weighted negatives. Since the totals already contain the
            // negative terms, each negative term is counted twice.
            valWeight += valPos;
            valNeg += diffWeight;

            // Both ratings are measured against the position's positive weight sum: a total of 30
            // over a sum of 60 gives 50. valT becomes the actual rating and valF the potential
            // one. A zero sum gives infinity or NaN, which the clamp below turns into 99.99 or 0.
            double valT = valWeight / posValue * 100;
            double valF = valNeg / posValue * 100;

            // The clamp matches ComputeRatingBounds: 99.99 at 100 or more, and 0 for zero,
            // negatives and NaN.
            if (valF >= 100)
            {
                potentialRating = 99.99;
            }
            else
            {
                if (valF > 0 && valF < 100)
                {
                    potentialRating = valF;
                }
                else
                {
                    potentialRating = 0;
                }
            }

            if (valT >= 100)
            {
                actualRating = 99.99;
            }
            else
            {
                if (valT > 0 && valT < 100)
                {
                    actualRating = valT;
                }
                else
                {
                    actualRating = 0;
                }
            }
        }
        /// <summary>
        /// Blends a weight between weight * (1 - PositionImportance) at value 0 and the full weight
        /// at value 20. With PositionImportance 0.5, value 10 and weight 2, the result is 0.5 + 1 =
        /// 1.5. Values above 20 give more than the full weight.
        /// </summary>
        internal static double ScaleByPositionImportance(sbyte value, double weight)
        {
            double tempF = 0;

          
                tempF = weight * (1 - PositionImportance);
        

            double importance = PositionImportance;
            return (value * importance) / 20 * weight + tempF;
        }

        internal static PlayerRating RatePlayerAcrossPositions(ref PlayerStatic player)
        {
            // Loads the weightings the first time a rating is requested.
            if (GeneralPositions == null)
            { InitScout(); }
            PlayerRating retVal = new PlayerRating();

            // The comparison is strictly greater, so on a tie the position earlier in the list
            // keeps the best slot. Actual and potential bests are tracked independently and can
            // name different positions.
            foreach (GeneralPosition temp in GeneralPositions)
            {
                double val1;

                double val2;
                // val1 receives the actual rating and val2 the potential one.
                ComputeStaticRatingBounds(ref player, temp, out val1, out val2);
                if (val1 > retVal.ActualRating)
                {
                    retVal.ActualBestPos = temp.Position;
                    retVal.ActualRating = val1;
                }
                if (val2 > retVal.PotentialRating)
                {
                    retVal.PotentialBestPos = temp.Position;
                    retVal.PotentialRating = val2;
                }
            }

            return retVal;
        }

        /// <summary>
        /// GeneralPositions must be non-null here; unlike RatePlayerAcrossPositions, this method
        /// does not call InitScout.
        /// </summary>
        internal static PlayerRating RatePlayerForGeneralPosition(ref PlayerStatic player, EnumPlayerGeneralPositions position)
        {
            PlayerRating retVal = new PlayerRating();

            GeneralPosition temp = null;
            // If the list holds duplicates, the first entry with the requested position is used.
            foreach (GeneralPosition temp2 in GeneralPositions)
            {
                if (temp2.Position == position)
                {
                    temp = temp2;
                    break;
                }

            }

            // A missing position is created with constructor defaults and added to the shared
            // list. Later calls reuse it and the next save writes it.
            if (temp == null)
            {
                temp = new GeneralPosition(position);
                GeneralPositions.Add(temp);
            }
            double val1;

            double val2;
            ComputeStaticRatingBounds(ref player, temp, out val1, out val2);
            retVal.ActualRating = val1;
            retVal.PotentialRating = val2;
            // Both best-position fields name the requested position, whatever the ratings are.
            retVal.ActualBestPos = position;
            retVal.PotentialBestPos = position;
            return retVal;

        }


        /// <summary>
        /// Takes player by value and forwards it by reference to the overload with the same name,
        /// so a reassignment of the parameter there does not reach this method's caller.
        /// </summary>
        internal static PlayerPositionalRating RatePlayerForPlayerPosition(PlayerStatic player, EnumPlayerPositions position)
        {
            return RatePlayerForPlayerPosition(ref player, position);
        }


        #endregion
    }
}
