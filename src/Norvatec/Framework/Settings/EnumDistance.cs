using System;
using System.Xml.Serialization;

namespace Norvatec.Framework.Settings
{
    /// <summary>
    /// Defines default distance units type.
    /// </summary>
    [Serializable]
    public enum EnumDistance
    {
        /// <summary>
        /// Distance measured in yards.
        /// </summary>
        Yards,
        /// <summary>
        /// Distance measured in meters.
        /// </summary>
        Meters
    }
}
