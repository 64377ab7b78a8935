using System.Collections.Generic;
using System.Reflection;

namespace Norvatec.Framework.GameObjects
{
    partial class BaseObject
    {
        /// <summary>
        /// Follows a property path such as ["Nation", "Name"] from source. Returns the last
        /// property and, in owner, the object that holds it; both are null when a step is missing
        /// or its value is null.
        /// </summary>
        internal static PropertyInfo GetPath(object source, List<string> path, out object owner)
        {
            owner = null;
            object current = source;
            for (int index = 0; index < path.Count; index++)
            {
                if (current == null)
                    return null;

                PropertyInfo property = current.GetType().GetProperty(path[index], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (property == null)
                    return null;

                if (index == path.Count - 1)
                {
                    owner = current;
                    return property;
                }

                current = property.GetValue(current, null);
            }

            return null;
        }
    }
}
