/*
 * A whitelist contract resolver for Newtonsoft.Json: a property is serialized only when a string
 * pattern built from its name and types is found in one of two dictionaries mapped to true.
 * CreateProperties collects the type's reflected properties, keeps those that IsPropertyRequested
 * accepts, and returns only the matching JSON properties. The add methods fill the dictionaries
 * before serialization. An entry mapped to false excludes a property that a wider pattern would
 * otherwise include.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Norvatec.Framework.DataExporters.ContractResolver
{
    public class PropertyIncludeSerializerContractResolver : DefaultContractResolver
    {
        /// <summary>
        /// Maps a pattern to true (include) or false (exclude). It is checked first, and the first
        /// pattern that matches ends the search.
        /// </summary>
        protected readonly Dictionary<string, bool> propertiesPathsToIncludeOrExclude;
        /// <summary>
        /// Consulted only when no path pattern matched, and only with exact "Class.Property" keys
        /// for the declaring and reflected types.
        /// </summary>
        protected readonly Dictionary<string, bool> classPropertiesNamesPropertiesToIncludeOrExclude;
        protected readonly BindingFlags bindingFlags;

        public PropertyIncludeSerializerContractResolver(BindingFlags bindingFlags)
        {
            this.bindingFlags = bindingFlags;
            propertiesPathsToIncludeOrExclude = new Dictionary<string, bool>();
            classPropertiesNamesPropertiesToIncludeOrExclude = new Dictionary<string, bool>();
        }

        /// <summary>
        /// Assignment overwrites, so this undoes an earlier AddPropertyToIgnore for the same key.
        /// </summary>
        internal void AddPropertyToAlwaysInclude(HashSet<string> propertiesPathsToForceInclude)
        {
            foreach (string property in propertiesPathsToForceInclude)
            {
                propertiesPathsToIncludeOrExclude[property] = true;
            }
        }

        internal void AddPropertyToAlwaysScan(HashSet<string> propertiesNamesToForceScan)
        {
            foreach (string property in propertiesNamesToForceScan)
            {
                classPropertiesNamesPropertiesToIncludeOrExclude[property] = true;
            }
        }

        /// <summary>
        /// Returns the resolver so that calls can be chained. Because the path dictionary is
        /// searched first, a false entry here wins over a true entry for the same property in the
        /// scan dictionary.
        /// </summary>
        public PropertyIncludeSerializerContractResolver AddPropertyToIgnore(string propertyName)
        {
            // The property will be ignored in the next function call.
            propertiesPathsToIncludeOrExclude[propertyName] = false;
            return this;
        }

        // Called when a type is being serialized
        // Only the properties that were requested are kept
        protected override IList<JsonProperty> CreateProperties(Type type, MemberSerialization memberSerialization)
        {
            IList<JsonProperty> properties = base.CreateProperties(type, memberSerialization);

            // We get the properties of the type
            var reflectionProperties = type.GetPropertiesInfo(bindingFlags).ToList();

            // Check if property was requested. If it was, keep it
            var listOfRequestedPropertiesNames = reflectionProperties.Where(x => IsPropertyRequested(x.DeclaringType, x.PropertyType, x.ReflectedType, x.Name))
                .ToList();
            // Reflection names are compared with JsonProperty.PropertyName, the JSON name. A
            // property whose JSON name differs from its member name is kept only if some requested
            // member has that same name.
            var listOfJsonPropertyNames = properties.Where(x => listOfRequestedPropertiesNames.Any(y => y.Name == x.PropertyName))
                .ToList();

            foreach (JsonProperty jsonProperty in listOfJsonPropertyNames)
            {
                // This clears Ignored even where the base resolver set it (for example through
                // JsonIgnore), so a requested property is always written.
                jsonProperty.Ignored = false;
            }

            // The returned list replaces the base list, so properties that were not requested are
            // absent from the contract entirely.
            return listOfJsonPropertyNames;
        }

        /// <summary>
        /// Check whether the property should be serialised
        /// </summary>
        /// <param name="declaringType">The type that declares the property</param>
        /// <param name="propertyType">The type of the property</param>
        /// <param name="reflectedType">The type the property was obtained from</param>
        /// <param name="propertyName">The name of the property</param>
        /// <returns></returns>
        private bool IsPropertyRequested(Type declaringType, Type propertyType, Type reflectedType, string propertyName)
        {
            // This class name comes from the property's own type, not from the type that holds the
            // property.
            string classNameFlag = propertyType.GetClassName();
            
            var path1Property = propertyName + ".*";
            var path2Property = $"{classNameFlag}.{propertyName}";
            var pathAllProperties = $"{classNameFlag}.*";

            string declaringClassName = declaringType.GetClassName();
            var declaringProperty = $"{declaringClassName}.{propertyName}";
            var declaringAllProperties = $"{declaringClassName}.*";

            string reflectedClassName = reflectedType.GetClassName();
            var reflectedProperty = $"{reflectedClassName}.{propertyName}";
            var reflectedAllProperties = $"{reflectedClassName}.*";

            var path2AllProperties = path2Property + ".*";

            // The list order is the precedence. For a property Name, with C as the GetClassName
            // result for the declaring type, an entry "Name" = false beats "C.*" = true, because
            // the bare name is checked earlier.
            var permittedPropertyOnReflectedType = new List<string>
            {
                declaringProperty,
                reflectedProperty,
                propertyName,
                path1Property,
                path2Property,
                path2AllProperties,
                pathAllProperties,
                declaringAllProperties,
                reflectedAllProperties
            };

            // Only exact class-qualified names are tried against the scan dictionary, not
            // wildcards.
            var permittedClassProperties = new List<string>
            {
                declaringProperty,
                reflectedProperty
            };

            int index = 0;
            while (index < permittedPropertyOnReflectedType.Count)
            {
                if (propertiesPathsToIncludeOrExclude.TryGetValue(permittedPropertyOnReflectedType[index], out bool includeOrExclude))
                    return includeOrExclude;

                index++;
            }

            index = 0;
            while (index < permittedClassProperties.Count)
            {
                if (classPropertiesNamesPropertiesToIncludeOrExclude.TryGetValue(permittedClassProperties[index], out bool includeOrExcludeScanNames))
                    return includeOrExcludeScanNames;

                index++;
            }

            // A property that matches no pattern in either dictionary is excluded.
            return false;
        }
    }
}
