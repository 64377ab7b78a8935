using System;
using System.Reflection;

namespace DordaNix.Helpers
{
    internal partial class DataGridColumnBugFixHelper
    {
        /// <summary>
        /// Follows a dotted property path ("Club.Nation.Name") from the type through the declared
        /// type of each step; null when a step names no public instance property.
        /// </summary>
        private static PropertyInfo GetPropertyInfoForType(Type type, string propertyPath)
        {
            if (type == null || string.IsNullOrWhiteSpace(propertyPath))
                return null;

            PropertyInfo property = null;
            foreach (string name in propertyPath.Split('.'))
            {
                if (type == null)
                    return null;
                property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
                if (property == null)
                    return null;
                type = property.PropertyType;
            }
            return property;
        }
    }
}
