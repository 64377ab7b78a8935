using Norvatec.Framework.GameObjects;
using System;
using System.Reflection;
using System.Xml.Serialization;

namespace Norvatec.Framework.Scouting
{
    /// <summary>
    /// A position profile saved as XML. The two sums are ignored by XmlSerializer, so they are 0
    /// after loading.
    /// </summary>
    [Serializable]
    [XmlRoot("GeneralPosition")]
    public class GeneralPosition
    {
        /// <summary>
        /// sbyte limits Weight and AgePeak to -128..127.
        /// </summary>
        [XmlElement("Weight")]
        public sbyte Weight { get; set; }

        [XmlElement("AgePeak")]
        public sbyte AgePeak { get; set; }

        [XmlIgnore]
        public int SumPositiveValues { get; set; }

        [XmlIgnore]
        public int SumNegativeValues { get; set; }

        /// <summary>
        /// It has no attribute, so it is written as a "Position" element holding the enum member
        /// name.
        /// </summary>
        public EnumPlayerGeneralPositions Position { get; set; }

        [XmlElement("GoalKeeperAttributes")]
        public GoalKeeperAttributes GoalKeeperAttributes { get; set; }

        [XmlElement("MentalAttributes")]
        public MentalAttributes MentalAttributes { get; set; }

        [XmlElement("PhysicalAttributes")]
        public PhysicalAttributes PhysicalAttributes { get; set; }

        [XmlElement("HiddenAttributes")]
        public HiddenAttributes HiddenAttributes { get; set; }

        [XmlElement("TechnicalAttributes")]
        public TechnicalAttributes TechnicalAttributes { get; set; }

        [XmlElement("PersonalityAttributes")]
        public PersonalityAttributes PersonalityAttributes { get; set; }

        /// <summary>
        /// Every attribute of every group starts as weight 0, ability dependent, so a new profile
        /// can have its weights set one by one. XmlSerializer also starts from here.
        /// </summary>
        public GeneralPosition()
        {
            GoalKeeperAttributes = new GoalKeeperAttributes();
            MentalAttributes = new MentalAttributes();
            PhysicalAttributes = new PhysicalAttributes();
            HiddenAttributes = new HiddenAttributes();
            TechnicalAttributes = new TechnicalAttributes();
            PersonalityAttributes = new PersonalityAttributes();
            foreach (object group in Groups())
            {
                foreach (PropertyInfo property in group.GetType().GetProperties())
                {
                    if (property.PropertyType == typeof(ScoutAttribute) && property.GetValue(group) == null)
                        property.SetValue(group, new ScoutAttribute());
                }
            }
        }

        public GeneralPosition(EnumPlayerGeneralPositions position) : this()
        {
            Position = position;
        }

        /// <summary>
        /// Sets the two sums to the most the positive and the negative weights can give: each
        /// attribute tops out at 20, scaled by 5 to 100, so a weight w adds w * 100. The ratings
        /// divide by these sums. Missing groups and attributes add nothing.
        /// </summary>
        public void calculateMaxs()
        {
            int positive = 0;
            int negative = 0;
            foreach (object group in Groups())
            {
                if (group == null)
                    continue;
                foreach (PropertyInfo property in group.GetType().GetProperties())
                {
                    if (property.PropertyType != typeof(ScoutAttribute) || !(property.GetValue(group) is ScoutAttribute attribute))
                        continue;
                    if (attribute.Value > 0)
                        positive += attribute.Value * 100;
                    else
                        negative += attribute.Value * 100;
                }
            }

            SumPositiveValues = positive;
            SumNegativeValues = negative;
        }

        private object[] Groups() => new object[] { GoalKeeperAttributes, MentalAttributes, PhysicalAttributes, HiddenAttributes, TechnicalAttributes, PersonalityAttributes };
    }
}
