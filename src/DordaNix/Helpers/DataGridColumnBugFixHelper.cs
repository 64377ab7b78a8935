using Norvatec.Framework;
using Norvatec.Framework.GameObjects;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;

namespace DordaNix.Helpers
{
    internal partial class DataGridColumnBugFixHelper
    {
        /// <summary>
        /// The list of valid data types for a DataGrid column
        /// </summary>
        private static readonly HashSet<Type> ValidTypes = new HashSet<Type>()
        {
            typeof(byte),
            typeof(sbyte),
            typeof(short),
            typeof(ushort),
            typeof(int),
            typeof(uint),
            typeof(long),
            typeof(ulong),
            typeof(string),
            typeof(DateTime),
            typeof(double),
            typeof(float),
            typeof(decimal),
            typeof(bool),
            typeof(CountryEUMember),
            typeof(StadiumMatches)
        };

        /// <summary> The concurrent dictionary of cached results </summary>
        private static readonly ConcurrentDictionary<(Type, string), string> CachedResults = new ConcurrentDictionary<(Type, string), string>();

        /// <summary>
        /// Returns the given <c>propertyPath</c> if the type of the object found by the propertyPath on the instance is in a valid types list (otherwise, returns <see cref="string.Empty"/>)
        /// </summary>
        /// <param name="type">The <see cref="Type"/> of the element on which to operate</param>
        /// <param name="propertyPath">The given reflection path to the object property</param>
        /// <returns>If the property type is valid for the DataGrid, returns <c><paramref name="propertyPath"/></c>, otherwise <see cref="string.Empty"/></returns>
        internal static string GetPropertyPathOrEmptyIfInvalid(Type type, string propertyPath)
        {
            // The cache is checked before any reflection. Only successful results are cached, so
            // paths that return empty are resolved again on every call.
            if (CachedResults.TryGetValue((type, propertyPath), out string result))
                return result;

            // Ottengo il PropertyInfo
            PropertyInfo property = GetPropertyInfoForType(type, propertyPath);

            // Tipo della proprietà, se esiste
            Type propertyToCheck = property?.PropertyType;

            // Controllo che non sia null
            if (propertyToCheck == null)
                return string.Empty;

            // Controllo che sia uno dei tipi validi
            if (IsPropertyTypeValid(propertyToCheck))
            {
                // TryAdd lets concurrent callers race without error. They all compute the same
                // value, and the first one stored wins.
                CachedResults.TryAdd((type, propertyPath), propertyPath);
                return propertyPath;
            }

            // Se non eredita da BaseObject, la property non è valida
            if (!propertyToCheck.IsSubclassOf(typeof(BaseObject)))
                return string.Empty;

            // Altrimenti uso il campo ".Default" della proprietà
            string defaultPath = propertyPath + ".Default";
            // For example, the path "Name" with a BaseObject-derived type is cached and returned
            // as "Name.Default".
            CachedResults.TryAdd((type, propertyPath), defaultPath);
            return defaultPath;
        }

        /// <summary>
        /// Check if the given <see cref="Type"/> is valid
        /// </summary>
        /// <param name="propertyInfoType">A <see cref="Type"/></param>
        /// <returns>If the given <see cref="Type"/> is valid</returns>
        private static bool IsPropertyTypeValid(Type propertyInfoType) =>
            propertyInfoType != null &&
            ValidTypes.Contains(propertyInfoType);
    }
}
