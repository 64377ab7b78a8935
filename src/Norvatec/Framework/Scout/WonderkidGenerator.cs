/*
 * Turns an existing ys object into a high-rated youngster for one general position, role and duty.
 * MakeWonderKid looks up the duty's attribute list in the role settings and sets random
 * reputations. It then overwrites every attribute in the static name-to-setter table with a value
 * drawn by GetRandomValue, from the key, additional or regular probability bands in
 * WonderkidGeneratorSettings. Finally it maxes the stronger foot and recalculates ratings to
 * derive CA and PA. The setter table is built once per process; each generator instance owns its
 * own Random and role settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.Enums;
using Norvatec.Framework.Scout.Attributes;
using Norvatec.Framework.Scout.Attributes.RolesAndDuties;
using Norvatec.Framework.Scout.Settings;

namespace Norvatec.Framework.Scout;

using PositionRole = Norvatec.Framework.GameObjects.Enums.PositionRole;

/// <summary>
/// Callers normally reach it through GetInstance, but the public constructor allows instances with
/// other role settings.
/// </summary>
internal class WonderkidGenerator
{
    /// <summary>
    /// Lazily filled by GetInstance; being a public field, it can also be replaced or cleared
    /// directly.
    /// </summary>
    public static WonderkidGenerator instance;


    /// <summary>
    /// Created once per instance and used for every reputation, attribute value and PA draw.
    /// </summary>
    private readonly Random random;
    /// <summary>
    /// Supplies the per-position role definitions whose duty attribute lists decide which
    /// probability bands each attribute uses.
    /// </summary>
    private readonly PositionRolesAndDutiesSettings positionRolesAndDutiesSettings;

    /// <summary>
    /// Maps an attribute name to a setter on the ys object; shared by all instances and filled once
    /// by the static constructor.
    /// </summary>
    private static Dictionary<string, Action<ys, sbyte>> AttributesValueFactories;

    static WonderkidGenerator()
    {
        AttributesValueFactories = InitializePlayerAttributesDictionary();
    }

    /// <summary>
    /// The settings object is stored as given, so later changes to it are seen by this generator.
    /// </summary>
    public WonderkidGenerator(PositionRolesAndDutiesSettings positionRolesAndDutiesSettings)
    {
        random = new Random();
        this.positionRolesAndDutiesSettings = positionRolesAndDutiesSettings;
    }

    /// <summary>
    /// The first call creates the instance from the settings singleton; later calls return that
    /// same object.
    /// </summary>
    public static WonderkidGenerator GetInstance()
    {
        if (instance == null)
        {
            instance = new WonderkidGenerator(PositionRolesAndDutiesSettings.GetInstance());
        }

        return instance;
    }

    /// <summary>
    /// Returns without touching the player when the role has no definition for the position or the
    /// role lacks the duty, so callers cannot tell a skipped call from a done one.
    /// </summary>
    public void MakeWonderKid(ys player, PlayerGeneralPosition generalPosition, PositionRole role, RoleDuty duty)
    {
        var settings = WonderkidGeneratorSettings.GetInstance();
        // FirstOrDefault means only the first definition with a matching role counts if several
        // share it.
        var rolesAndDutiesDefinition = positionRolesAndDutiesSettings.GeneralPositionToRoleAndDutiesDefinitionsMap[generalPosition].FirstOrDefault(x => x.Role == role);

        if(rolesAndDutiesDefinition == null)
            return;

        if (!rolesAndDutiesDefinition.DutiesAttributes.TryGetValue(duty, out var dutyAttributes))
            return;


        // Read before the attribute loop, because the loop overwrites LeftFoot and RightFoot with
        // random values; equal feet count as right-footed.
        var isLeftFoot = player.PhysicalAttributes.LeftFoot > player.PhysicalAttributes.RightFoot;

        // Random.Next excludes its upper bound, so current reputation is 6800 to 7999, and home
        // and world are always below it.
        var currentReputation = (short)random.Next(6800, 8000);
        // Home lies from 2000 and world from 1000 up to one less than current, e.g. current 7000
        // gives home 2000 to 6999.
        var homeReputation = (short)random.Next(2000, currentReputation);
        var worldReputation = (short)random.Next(1000, currentReputation);

        player.CurrentReputation = currentReputation;
        player.HomeReputation = homeReputation;
        player.WorldReputation = worldReputation;


        // Every table entry is rewritten, so attributes outside the duty list also get fresh
        // values, drawn from the regular bands.
        foreach (var attribute in AttributesValueFactories)
        {
            // Names are matched case-insensitively. Duty attributes whose names are not in the
            // table are ignored.
            var dutyAttribute = dutyAttributes.FirstOrDefault(x => x.Name.Equals(attribute.Key, StringComparison.OrdinalIgnoreCase));

            // A listed attribute marked KeyAttribute uses the key bands, other listed ones use the
            // additional bands, and unlisted ones use the regular bands.
            var probabilities = dutyAttribute != null
                ? dutyAttribute.KeyAttribute
                    ? settings.KeyAttributesProbabilities
                    : settings.AdditionalAttributesProbabilities
                : settings.RegularAttributesProbabilities;

            var newValue = GetRandomValue(attribute.Key, probabilities);

            attribute.Value(player, newValue);
        }

        // Done after the loop so the random foot values do not override it; the other foot keeps
        // its random value.
        if (isLeftFoot)
            player.PhysicalAttributes.LeftFoot = 20;
        else
            player.PhysicalAttributes.RightFoot = 20;

        // Ratings are refreshed after the attributes change so RCA reflects the new values before
        // it is read.
        player.PlayerRating.RefreshRates(player);

        var currentCa = (short)player.PlayerRating.RCA;
        // PA is drawn from CA up to 199, since the upper bound is exclusive; e.g. CA 150 gives PA
        // 150 to 199.
        var pa = (byte)random.Next(currentCa, 200);

        player.CA = currentCa;
        player.PA = pa;

        // Refreshed again so the ratings take the newly assigned CA and PA into account.
        player.PlayerRating.RefreshRates(player);
    }

    /// <summary>
    /// Chooses a band by a cumulative roll, then a value inside that band; returns 1 and logs a
    /// warning when the list is null, empty or its probabilities do not cover the roll.
    /// </summary>
    private sbyte GetRandomValue(string attributeName, List<WonderkidProbability> probabilitiesSettings)
    {
        // The roll is 1 to 99, because the upper bound is exclusive.
        var randomValue = random.Next(1, 100);

        var currentValue = 0;
        var targetElementIndex = 0;

        if (probabilitiesSettings != null && probabilitiesSettings.Count > 0)
        {
            // Order settings
            var ordered = probabilitiesSettings.OrderBy(x => x.Probability).ToList();

            // Bands are laid end to end in ascending probability order: with probabilities 10, 30
            // and 60 the bands cover rolls 1–10, 11–40 and 41–99, so a roll of 25 picks the 30
            // band.
            while (targetElementIndex < ordered.Count)
            {
                var probabilityElement = ordered[targetElementIndex];

                // The value is MinimumValue up to MaximumValue minus one and is cast to sbyte, so
                // settings must keep bounds within that type's range.
                if (randomValue > currentValue && randomValue <= currentValue + probabilityElement.Probability)
                    return (sbyte)random.Next(probabilityElement.MinimumValue, probabilityElement.MaximumValue);

                // Moves the lower edge of the next band past this one; if the probabilities total
                // less than the roll, the loop ends without a match.
                currentValue += probabilityElement.Probability;
                targetElementIndex++;
            }
        }

        // Reached when no band matched, so the attribute is set to 1 instead of failing the whole
        // generation.
        ErrorLoggerHelper.Logger.Warning("Wonderkid Generator - Could not generate random value for attribute: " + attributeName + " - Using default: 1");

        return 1;
    }

    /// <summary>
    /// Keys are the names that duty attribute definitions must match, apart from letter case, to
    /// get key or additional bands.
    /// </summary>
    private static Dictionary<string, Action<ys, sbyte>> InitializePlayerAttributesDictionary()
    {
        // Covers goalkeeper, hidden, mental, physical, technical and personality groups; a name
        // added here is automatically rewritten by MakeWonderKid for every player.
        var playerAttributeActions = new Dictionary<string, Action<ys, sbyte>>
        {
            {
                "AerialAbility", (player, newValue) => player.GoalKeeperAttributes.AerialAbility = newValue
            },
            {
                "CommandOfArea", (player, newValue) => player.GoalKeeperAttributes.CommandOfArea = newValue
            },
            {
                "Communication", (player, newValue) => player.GoalKeeperAttributes.Communication = newValue
            },
            {
                "Eccentricity", (player, newValue) => player.GoalKeeperAttributes.Eccentricity = newValue
            },
            {
                "Handling", (player, newValue) => player.GoalKeeperAttributes.Handling = newValue
            },
            {
                "Kicking", (player, newValue) => player.GoalKeeperAttributes.Kicking = newValue
            },
            {
                "OneOnOnes", (player, newValue) => player.GoalKeeperAttributes.OneOnOnes = newValue
            },
            {
                "Reflexes", (player, newValue) => player.GoalKeeperAttributes.Reflexes = newValue
            },
            {
                "RushingOut", (player, newValue) => player.GoalKeeperAttributes.RushingOut = newValue
            },
            {
                "TendencyToPunch", (player, newValue) => player.GoalKeeperAttributes.TendencyToPunch = newValue
            },
            {
                "Throwing", (player, newValue) => player.GoalKeeperAttributes.Throwing = newValue
            },

            {
                "Consistency", (player, newValue) => player.HiddenAttributes.Consistency = newValue
            },
            {
                "Dirtiness", (player, newValue) => player.HiddenAttributes.Dirtiness = newValue
            },
            {
                "ImportantMatches", (player, newValue) => player.HiddenAttributes.ImportantMatches = newValue
            },
            {
                "InjuryProness", (player, newValue) => player.HiddenAttributes.InjuryProness = newValue
            },
            {
                "Versatility", (player, newValue) => player.HiddenAttributes.Versatility = newValue
            },

            {
                "Aggression", (player, newValue) => player.MentalAttributes.Aggression = newValue
            },
            {
                "Anticipation", (player, newValue) => player.MentalAttributes.Anticipation = newValue
            },
            {
                "Bravery", (player, newValue) => player.MentalAttributes.Bravery = newValue
            },
            {
                "Composure", (player, newValue) => player.MentalAttributes.Composure = newValue
            },
            {
                "Concentration", (player, newValue) => player.MentalAttributes.Concentration = newValue
            },
            {
                "Decisions", (player, newValue) => player.MentalAttributes.Decisions = newValue
            },
            {
                "Determination", (player, newValue) => player.MentalAttributes.Determination = newValue
            },
            {
                "Flair", (player, newValue) => player.MentalAttributes.Flair = newValue
            },
            {
                "Leadership", (player, newValue) => player.MentalAttributes.Leadership = newValue
            },
            {
                "OffTheBall", (player, newValue) => player.MentalAttributes.OffTheBall = newValue
            },
            {
                "Positioning", (player, newValue) => player.MentalAttributes.Positioning = newValue
            },
            {
                "Teamwork", (player, newValue) => player.MentalAttributes.Teamwork = newValue
            },
            {
                "Vision", (player, newValue) => player.MentalAttributes.Vision = newValue
            },
            {
                "Workrate", (player, newValue) => player.MentalAttributes.Workrate = newValue
            },

            {
                "Acceleration", (player, newValue) => player.PhysicalAttributes.Acceleration = newValue
            },
            {
                "Agility", (player, newValue) => player.PhysicalAttributes.Agility = newValue
            },
            {
                "Balance", (player, newValue) => player.PhysicalAttributes.Balance = newValue
            },
            {
                "Jumping", (player, newValue) => player.PhysicalAttributes.Jumping = newValue
            },
            {
                "LeftFoot", (player, newValue) => player.PhysicalAttributes.LeftFoot = newValue
            },
            {
                "NaturalFitness", (player, newValue) => player.PhysicalAttributes.NaturalFitness = newValue
            },
            {
                "Pace", (player, newValue) => player.PhysicalAttributes.Pace = newValue
            },
            {
                "RightFoot", (player, newValue) => player.PhysicalAttributes.RightFoot = newValue
            },
            {
                "Stamina", (player, newValue) => player.PhysicalAttributes.Stamina = newValue
            },
            {
                "Strength", (player, newValue) => player.PhysicalAttributes.Strength = newValue
            },

            {
                "Corners", (player, newValue) => player.TechnicalAttributes.Corners = newValue
            },
            {
                "Crossing", (player, newValue) => player.TechnicalAttributes.Crossing = newValue
            },
            {
                "Dribbling", (player, newValue) => player.TechnicalAttributes.Dribbling = newValue
            },
            {
                "Finishing", (player, newValue) => player.TechnicalAttributes.Finishing = newValue
            },
            {
                "FirstTouch", (player, newValue) => player.TechnicalAttributes.FirstTouch = newValue
            },
            {
                "Freekicks", (player, newValue) => player.TechnicalAttributes.Freekicks = newValue
            },
            {
                "Heading", (player, newValue) => player.TechnicalAttributes.Heading = newValue
            },
            {
                "LongShots", (player, newValue) => player.TechnicalAttributes.LongShots = newValue
            },
            {
                "Longthrows", (player, newValue) => player.TechnicalAttributes.Longthrows = newValue
            },
            {
                "Marking", (player, newValue) => player.TechnicalAttributes.Marking = newValue
            },
            {
                "Passing", (player, newValue) => player.TechnicalAttributes.Passing = newValue
            },
            {
                "PenaltyTaking", (player, newValue) => player.TechnicalAttributes.PenaltyTaking = newValue
            },
            {
                "Tackling", (player, newValue) => player.TechnicalAttributes.Tackling = newValue
            },
            {
                "Technique", (player, newValue) => player.TechnicalAttributes.Technique = newValue
            },

            {
                "Adaptability", (player, newValue) => player.PersonalityAttributes.Adaptability = newValue
            },
            {
                "Ambition", (player, newValue) => player.PersonalityAttributes.Ambition = newValue
            },
            {
                "Controversy", (player, newValue) => player.PersonalityAttributes.Controversy = newValue
            },
            {
                "Loyalty", (player, newValue) => player.PersonalityAttributes.Loyalty = newValue
            },
            {
                "Pressure", (player, newValue) => player.PersonalityAttributes.Pressure = newValue
            },
            {
                "Professional", (player, newValue) => player.PersonalityAttributes.Professional = newValue
            },
            {
                "Sportsmanship", (player, newValue) => player.PersonalityAttributes.Sportsmanship = newValue
            },
            {
                "Temperament", (player, newValue) => player.PersonalityAttributes.Temperament = newValue
            }
        };

        // Duplicate keys in the initializer would throw while the static constructor runs, so each
        // name may appear only once.
        return playerAttributeActions;
    }
}
