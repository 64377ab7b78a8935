/*
 * Root object of the generator's XML settings, serialized as a WonderKidGenerator element. It
 * carries three separate GeneratorProbability weight tables and twelve pairs of string lists, each
 * pair made of a Key list and an Additional list under a two-letter prefix. Every member is
 * created with its default at construction. A new instance, or one read from a document that lacks
 * some elements, therefore still has three default tables and empty, non-null lists. The class
 * only stores data and applies none of the weights or lists itself.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Norvatec.Framework.WonderKid_Generator
{
    [Serializable]
    [XmlRoot("WonderKidGenerator")]
    public class WonderKidXMLFormat
    {
        /// <summary>
        /// Each of the three tables starts as its own instance with the default weights 2, 3, 28,
        /// 40, 22 and 5. Editing one does not change the others unless a setter assigns the same
        /// instance to two properties.
        /// </summary>
        private GeneratorProbability normalAttributesProbabilities = new GeneratorProbability();
        public GeneratorProbability NormalAttributesProbabilities
        {
            get { return this.normalAttributesProbabilities; }
            set { this.normalAttributesProbabilities = value; }
        }

        /// <summary>
        /// A second, independent table whose weights the XML can set apart from the normal table.
        /// </summary>
        private GeneratorProbability keyAttributesProbabilities = new GeneratorProbability();
        public GeneratorProbability KeyAttributesProbabilities
        {
            get { return this.keyAttributesProbabilities; }
            set { this.keyAttributesProbabilities = value; }
        }

        /// <summary>
        /// A third, independent table, read and written under its own element like the other two.
        /// </summary>
        private GeneratorProbability additionalKeyAttributesProbabilities = new GeneratorProbability();
        public GeneratorProbability AdditionalKeyAttributesProbabilities
        {
            get { return this.additionalKeyAttributesProbabilities; }
            set { this.additionalKeyAttributesProbabilities = value; }
        }

        /// <summary>
        /// The lists hold plain strings with no check on their content, so duplicates, empty
        /// strings and order are kept exactly as loaded or added.
        /// </summary>
        private List<string> gk_KeyAttributes = new List<string>();
        /// <summary>
        /// Under the default XmlSerializer mapping, each list becomes an element named after its
        /// property, with one string child element per entry.
        /// </summary>
        public List<string> GK_KeyAttributes
        {
            // The getter returns the stored list itself, so a caller that adds to it changes this
            // object directly without going through the setter.
            get { return this.gk_KeyAttributes; }
            set { this.gk_KeyAttributes = value; }
        }
        /// <summary>
        /// Each prefix has an Additional list beside its Key list. The two lists are independent
        /// and may differ in length or be empty.
        /// </summary>
        private List<string> gk_AdditionalAttributes = new List<string>();
        public List<string> GK_AdditionalAttributes
        {
            get { return this.gk_AdditionalAttributes; }
            set { this.gk_AdditionalAttributes = value; }
        }

        /// <summary>
        /// The remaining prefixes repeat the same Key and Additional pairing with identical
        /// behaviour; only the property names, and so the element names, differ.
        /// </summary>
        private List<string> sw_KeyAttributes = new List<string>();
        public List<string> SW_KeyAttributes
        {
            get { return this.sw_KeyAttributes; }
            set { this.sw_KeyAttributes = value; }
        }
        private List<string> sw_AdditionalAttributes = new List<string>();
        public List<string> SW_AdditionalAttributes
        {
            get { return this.sw_AdditionalAttributes; }
            set { this.sw_AdditionalAttributes = value; }
        }

        private List<string> fb_KeyAttributes = new List<string>();
        public List<string> FB_KeyAttributes
        {
            get { return this.fb_KeyAttributes; }
            set { this.fb_KeyAttributes = value; }
        }
        private List<string> fb_AdditionalAttributes = new List<string>();
        public List<string> FB_AdditionalAttributes
        {
            get { return this.fb_AdditionalAttributes; }
            set { this.fb_AdditionalAttributes = value; }
        }

        private List<string> dc_KeyAttributes = new List<string>();
        public List<string> DC_KeyAttributes
        {
            get { return this.dc_KeyAttributes; }
            set { this.dc_KeyAttributes = value; }
        }
        private List<string> dc_AdditionalAttributes = new List<string>();
        public List<string> DC_AdditionalAttributes
        {
            get { return this.dc_AdditionalAttributes; }
            set { this.dc_AdditionalAttributes = value; }
        }

        private List<string> wb_KeyAttributes = new List<string>();
        public List<string> WB_KeyAttributes
        {
            get { return this.wb_KeyAttributes; }
            set { this.wb_KeyAttributes = value; }
        }
        private List<string> wb_AdditionalAttributes = new List<string>();
        public List<string> WB_AdditionalAttributes
        {
            get { return this.wb_AdditionalAttributes; }
            set { this.wb_AdditionalAttributes = value; }
        }

        private List<string> dm_KeyAttributes = new List<string>();
        public List<string> DM_KeyAttributes
        {
            get { return this.dm_KeyAttributes; }
            set { this.dm_KeyAttributes = value; }
        }
        private List<string> dm_AdditionalAttributes = new List<string>();
        public List<string> DM_AdditionalAttributes
        {
            get { return this.dm_AdditionalAttributes; }
            set { this.dm_AdditionalAttributes = value; }
        }

        private List<string> mc_KeyAttributes = new List<string>();
        public List<string> MC_KeyAttributes
        {
            get { return this.mc_KeyAttributes; }
            set { this.mc_KeyAttributes = value; }
        }
        private List<string> mc_AdditionalAttributes = new List<string>();
        public List<string> MC_AdditionalAttributes
        {
            get { return this.mc_AdditionalAttributes; }
            set { this.mc_AdditionalAttributes = value; }
        }

        private List<string> wg_KeyAttributes = new List<string>();
        public List<string> WG_KeyAttributes
        {
            get { return this.wg_KeyAttributes; }
            set { this.wg_KeyAttributes = value; }
        }
        private List<string> wg_AdditionalAttributes = new List<string>();
        public List<string> WG_AdditionalAttributes
        {
            get { return this.wg_AdditionalAttributes; }
            set { this.wg_AdditionalAttributes = value; }
        }

        private List<string> am_KeyAttributes = new List<string>();
        public List<string> AM_KeyAttributes
        {
            get { return this.am_KeyAttributes; }
            set { this.am_KeyAttributes = value; }
        }
        private List<string> am_AdditionalAttributes = new List<string>();
        public List<string> AM_AdditionalAttributes
        {
            get { return this.am_AdditionalAttributes; }
            set { this.am_AdditionalAttributes = value; }
        }
        private List<string> fs_KeyAttributes = new List<string>();
        public List<string> FS_KeyAttributes
        {
            get { return this.fs_KeyAttributes; }
            set { this.fs_KeyAttributes = value; }
        }
        private List<string> fs_AdditionalAttributes = new List<string>();
        public List<string> FS_AdditionalAttributes
        {
            get { return this.fs_AdditionalAttributes; }
            set { this.fs_AdditionalAttributes = value; }
        }

         private List<string> ts_KeyAttributes = new List<string>();
        public List<string> TS_KeyAttributes
        {
            get { return this.ts_KeyAttributes; }
            set { this.ts_KeyAttributes = value; }
        }
        private List<string> ts_AdditionalAttributes = new List<string>();
        public List<string> TS_AdditionalAttributes
        {
            get { return this.ts_AdditionalAttributes; }
            set { this.ts_AdditionalAttributes = value; }
        }

        private List<string> wm_KeyAttributes = new List<string>();
        public List<string> WM_KeyAttributes
        {
            get { return this.wm_KeyAttributes; }
            set { this.wm_KeyAttributes = value; }
        }
        private List<string> wm_AdditionalAttributes = new List<string>();
        public List<string> WM_AdditionalAttributes
        {
            get { return this.wm_AdditionalAttributes; }
            set { this.wm_AdditionalAttributes = value; }
        }

    }
}
