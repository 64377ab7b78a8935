/*
 * Holds six byte weights, one per range, and exposes running totals of them as cumulative levels.
 * The defaults 2, 3, 28, 40, 22 and 5 add up to 100, so the totals run 2, 5, 33, 73, 95 and 100,
 * though nothing keeps edited weights summing to 100. Only the public Range properties take part
 * in XML serialization; the cumulative levels are recomputed on each read and never stored.
 */
using System;
using System.Xml.Serialization;

namespace Norvatec.Framework.WonderKid_Generator
{
    [Serializable]
    [XmlRoot("AttributesProbabilities")]
    public class GeneratorProbability
    {
        /// <summary>
        /// These defaults remain for any Range element that an XML document leaves out, because the
        /// serializer only overwrites values it finds.
        /// </summary>
        private byte Val_0_5 = 2;
        private byte Val_6_8 = 3;
        private byte Val_9_11 = 28;
        private byte Val_12_14 = 40;
        private byte Val_15_18 = 22;
        private byte Val_19_20 = 5;

        #region "Attribute properties"

        public byte Range1
        {
            get { return this.Val_0_5; }
            set { this.Val_0_5 = value; }
        }

        public byte Range2
        {
            get { return this.Val_6_8; }
            set { this.Val_6_8 = value; }
        }

        public byte Range3
        {
            get { return this.Val_9_11; }
            set { this.Val_9_11 = value; }
        }

        public byte Range4
        {
            get { return this.Val_12_14; }
            set { this.Val_12_14 = value; }
        }

        public byte Range5
        {
            get { return this.Val_15_18; }
            set { this.Val_15_18 = value; }
        }

        public byte Range6
        {
            get { return this.Val_19_20; }
            set { this.Val_19_20 = value; }
        }
        #endregion

        /// <summary>
        /// Each level adds one more weight to the previous level, so level N is the sum of the
        /// first N weights. For example, level 3 is 2 + 3 + 28 = 33. The result is returned as a
        /// double, so a total of up to 1530 (six weights of 255) cannot wrap the way a byte would.
        /// </summary>
        [XmlIgnore]
        public double CumulativeLevel1
        {
            get
            {
                return this.Val_0_5;
            }
        }
        [XmlIgnore]
        public double CumulativeLevel2
        {
            get
            {
                return this.CumulativeLevel1 + (this.Val_6_8);
            }
        }
        [XmlIgnore]
        public double CumulativeLevel3
        {
            get
            {
                return this.CumulativeLevel2 + (this.Val_9_11);
            }
        }
        [XmlIgnore]
        public double CumulativeLevel4
        {
            get
            {
                return this.CumulativeLevel3 + (this.Val_12_14);
            }
        }
        [XmlIgnore]
        public double CumulativeLevel5
        {
            get
            {
                return this.CumulativeLevel4 + (this.Val_15_18);
            }
        }
        [XmlIgnore]
        public double CumulativeLevel6
        {
            get
            {
                return this.CumulativeLevel5 + (this.Val_19_20);
            }
        }
    }
}
