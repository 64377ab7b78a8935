using Norvatec.Framework.GameObjects;
using System;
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
    }
}
