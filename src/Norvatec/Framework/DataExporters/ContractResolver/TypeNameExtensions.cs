using System;
using System.Collections.Generic;
using System.Reflection;

namespace Norvatec.Framework.DataExporters.ContractResolver
{
    /// <summary>
    /// The names and properties that the include rules ("Player.*", "Player.Name") are matched
    /// against.
    /// </summary>
    internal static class TypeNameExtensions
    {
        /// <summary>
        /// The class name without namespace or generic arity ("List" for List&lt;int&gt;).
        /// </summary>
        internal static string GetClassName(this Type type)
        {
            var name = type.Name;
            var tick = name.IndexOf('`');
            return tick < 0 ? name : name.Substring(0, tick);
        }

        internal static IEnumerable<PropertyInfo> GetPropertiesInfo(this Type type, BindingFlags bindingFlags)
        {
            return type.GetProperties(bindingFlags);
        }
    }
}
