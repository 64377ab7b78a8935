/*
 * Defines the weight profile that GeneralPosition serializes to XML: one ScoutAttribute per player
 * attribute, grouped into six classes. Each ScoutAttribute pairs a signed weight with an
 * ability-dependent flag. GeneralPosition finds the attributes by reflection over each group's
 * ScoutAttribute-typed properties. Adding, removing or renaming a property here therefore changes
 * both the XML element names and the sums that calculateMaxs builds. Only the goalkeeper and
 * physical groups fill their own properties; the other four start with nulls that
 * GeneralPosition's constructor replaces.
 */
using System;
using System.Xml.Serialization;

namespace Norvatec.Framework.Scouting
{
    [Serializable]
    [XmlRoot("ScoutAttributes")]
    public class ScoutAttribute
    {
        /// <summary>
        /// XmlSerializer needs this parameterless constructor. GeneralPosition also uses it for
        /// every attribute, so a new profile starts with weight 0 and ability dependent.
        /// </summary>
        public ScoutAttribute()
        {
            Value = 0;
            AbilityDependent = true;
        }

        public ScoutAttribute(bool ability)
        {
            Value = 0;
            AbilityDependent = ability;
        }

        /// <summary>
        /// This overload is picked for integer constants in sbyte range, as in new
        /// ScoutAttribute(5), because an int constant converts implicitly to sbyte but not to bool.
        /// </summary>
        public ScoutAttribute(sbyte value)
        {
            Value = value;
            AbilityDependent = true;
        }

        public ScoutAttribute(sbyte value, bool ability)
        {
            Value = value;
            AbilityDependent = ability;
        }

        /// <summary>
        /// Signed weight from -128 to 127. GeneralPosition.calculateMaxs adds Value * 100 to its
        /// positive sum when the weight is above zero and to its negative sum otherwise, so a
        /// weight of -3 adds -300.
        /// </summary>
        public sbyte Value { get; set; }

        public bool AbilityDependent { get; set; }
    }

    [Serializable]
    [XmlRoot("TechnicalAttributes")]
    public class TechnicalAttributes
    {
        /// <summary>
        /// This group has no constructor, so every property is null until set; GeneralPosition's
        /// constructor covers this by filling the nulls.
        /// </summary>
        public ScoutAttribute Corners { get; set; }
        public ScoutAttribute Crossing { get; set; }
        public ScoutAttribute Dribbling { get; set; }
        public ScoutAttribute Finishing { get; set; }
        public ScoutAttribute FirstTouch { get; set; }
        public ScoutAttribute Freekicks { get; set; }
        public ScoutAttribute Heading { get; set; }
        public ScoutAttribute LongShots { get; set; }
        public ScoutAttribute Longthrows { get; set; }
        public ScoutAttribute Marking { get; set; }
        public ScoutAttribute Passing { get; set; }
        public ScoutAttribute PenaltyTaking { get; set; }
        public ScoutAttribute Tackling { get; set; }
        public ScoutAttribute Technique { get; set; }
    }

    [Serializable]
    [XmlRoot("GoalKeeperAttributes")]
    public class GoalKeeperAttributes
    {
        public GoalKeeperAttributes()
        {
            //set all attributes to ScoutAttribute and initialize possibly uninitialized
            for (int i = 0; i < this.GetType().GetProperties().Length; i++)
            {
                // Properties are matched by the type's simple name, and every match is overwritten
                // with a new default ScoutAttribute: weight 0, ability dependent.
                if (this.GetType().GetProperties()[i].PropertyType.Name != typeof(ScoutAttribute).Name)
                    continue;
                this.GetType().GetProperties()[i].SetValue(this, new ScoutAttribute());
            }
        }

        public ScoutAttribute AerialAbility { get; set; }
        public ScoutAttribute CommandOfArea { get; set; }
        public ScoutAttribute Communication { get; set; }
        public ScoutAttribute Eccentricity { get; set; }
        public ScoutAttribute Handling { get; set; }
        public ScoutAttribute Kicking { get; set; }
        public ScoutAttribute OneOnOnes { get; set; }
        public ScoutAttribute Reflexes { get; set; }
        public ScoutAttribute RushingOut { get; set; }
        public ScoutAttribute TendencyToPunch { get; set; }
        public ScoutAttribute Throwing { get; set; }
    }

    [Serializable]
    [XmlRoot("HiddenAttributes")]
    public class HiddenAttributes
    {
        /// <summary>
        /// This group has no constructor either, so its properties start null just like the
        /// technical group.
        /// </summary>
        public ScoutAttribute Consistency { get; set; }
        public ScoutAttribute Dirtiness { get; set; }
        public ScoutAttribute ImportantMatches { get; set; }
        public ScoutAttribute InjuryProness { get; set; }
        public ScoutAttribute Versatility { get; set; }
    }

    [Serializable]
    [XmlRoot("MentalAttributes")]
    public class MentalAttributes
    {
        public ScoutAttribute Aggression { get; set; }
        public ScoutAttribute Anticipation { get; set; }
        public ScoutAttribute Bravery { get; set; }
        public ScoutAttribute Composure { get; set; }
        public ScoutAttribute Concentration { get; set; }
        public ScoutAttribute Vision { get; set; }
        public ScoutAttribute Decisions { get; set; }
        public ScoutAttribute Determination { get; set; }
        public ScoutAttribute Flair { get; set; }
        public ScoutAttribute Leadership { get; set; }
        public ScoutAttribute OffTheBall { get; set; }
        public ScoutAttribute Positioning { get; set; }
        public ScoutAttribute Teamwork { get; set; }
        public ScoutAttribute Workrate { get; set; }
    }

    [Serializable]
    [XmlRoot("PhysicalAttributes")]
    public class PhysicalAttributes
    {
        public PhysicalAttributes()
        {
            //set all attributes to ScoutAttribute and initialize possibly uninitialized
            for (int i = 0; i < this.GetType().GetProperties().Length; i++)
            {
                // Same fill as GoalKeeperAttributes. XmlSerializer and GeneralPosition both start
                // from these defaults, and elements read from XML then replace them.
                if (this.GetType().GetProperties()[i].PropertyType.Name != typeof(ScoutAttribute).Name)
                    continue;
                this.GetType().GetProperties()[i].SetValue(this, new ScoutAttribute());
            }
        }

        public ScoutAttribute Acceleration { get; set; }
        public ScoutAttribute Agility { get; set; }
        public ScoutAttribute Balance { get; set; }
        public ScoutAttribute Jumping { get; set; }
        public ScoutAttribute LeftFoot { get; set; }
        public ScoutAttribute NaturalFitness { get; set; }
        public ScoutAttribute Pace { get; set; }
        public ScoutAttribute RightFoot { get; set; }
        public ScoutAttribute Stamina { get; set; }
        public ScoutAttribute Strength { get; set; }
    }

    [Serializable]
    [XmlRoot("PersonalityAttributes")]
    public class PersonalityAttributes
    {
        /// <summary>
        /// Last of the six groups that GeneralPosition walks; any nulls here are filled there like
        /// the others.
        /// </summary>
        public ScoutAttribute Adaptability { get; set; }
        public ScoutAttribute Ambition { get; set; }
        public ScoutAttribute Loyalty { get; set; }
        public ScoutAttribute Pressure { get; set; }
        public ScoutAttribute Professional { get; set; }
        public ScoutAttribute Sportsmanship { get; set; }
        public ScoutAttribute Temperament { get; set; }
        public ScoutAttribute Controversy { get; set; }
    }
}
