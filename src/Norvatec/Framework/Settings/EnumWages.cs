using System;
using System.Xml.Serialization;

namespace Norvatec.Framework.Settings
{
    /// <summary>
    /// Define the default players and staffs wages 
    /// </summary>
    [Serializable]
    public enum EnumWages
    {
        /// <summary>
        /// Default players and staffs weekly wages mesure.
        /// </summary>
        Weekly,
        /// <summary>
        /// Default players and staffs monthly wages mesure.
        /// </summary>
        Monthly,
        /// <summary>
        /// Default players and staffs yearly wages mesure.
        /// </summary>
        Yearly
    }
}
