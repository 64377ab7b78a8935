/*
 * A Newtonsoft.Json contract resolver that removes properties from serialized output under three
 * kinds of rule: a JSON property name on one declaring type, a JSON property name on any type, or
 * a property whose type matches a registered type. The three Ignore methods fill one collection
 * each, and CreateProperty checks every property against all of them through IsIgnored. Register
 * the rules before serializing, because DefaultContractResolver caches each type's contract once
 * it has been built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Norvatec.Framework.DataExporters.ContractResolver
{
    public class PropertyIgnoreSerializerContractResolver : DefaultContractResolver
    {
        /// <summary>
        /// Maps a declaring type to the JSON names ignored on it. The key is compared with
        /// JsonProperty.DeclaringType, the type that declares the member. Registering a derived
        /// type therefore does not hide a property it inherits from a base class.
        /// </summary>
        private readonly Dictionary<Type, HashSet<string>> _ignores;
        private readonly HashSet<string> _ignoresByName;
        private readonly HashSet<Type> _ignoreTypes;

        public PropertyIgnoreSerializerContractResolver()
        {
            _ignores = new Dictionary<Type, HashSet<string>>();
            _ignoresByName = new HashSet<string>();
            _ignoreTypes = new HashSet<Type>();
        }

        public void IgnoreProperty(Type type, params string[] jsonPropertyNames)
        {
            if (!_ignores.ContainsKey(type))
                _ignores[type] = new HashSet<string>();

            // Duplicate names fall away in the HashSet.
            foreach (var prop in jsonPropertyNames)
                _ignores[type].Add(prop);
        }

        /// <summary>
        /// The names registered here are matched on every declaring type.
        /// </summary>
        public void IgnorePropertyByName(params string[] jsonPropertyNames)
        {
            foreach (var prop in jsonPropertyNames)
            {
                if (!_ignoresByName.Contains(prop))
                    _ignoresByName.Add(prop);
            }
        }

        /// <summary>
        /// Ignore every property whose type is, derives from or is assignable to the given type.
        /// </summary>
        public void IgnoreType(Type type)
        {
            if (!_ignoreTypes.Contains(type))
                _ignoreTypes.Add(type);
        }

        protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
        {
            var prop = base.CreateProperty(member, memberSerialization);

            if (IsIgnored(prop.PropertyType, prop.DeclaringType, prop.PropertyName))
            {
                // Both flags are set, so the property is dropped whether the serializer checks
                // Ignored or ShouldSerialize.
                prop.ShouldSerialize = _ => false;
                prop.Ignored = true;
            }

            return prop;
        }

        private bool IsIgnored(Type t, Type declaringType, string jsonPropertyName)
        {
            if (_ignores.ContainsKey(declaringType))
                if (_ignores[declaringType].Contains(jsonPropertyName))
                    return true;

            // The IsAssignableFrom test also covers equality, subclasses and interfaces. For
            // example, IgnoreType(typeof(IEnumerable)) also drops every string property, because
            // string implements IEnumerable.
            foreach (var type in _ignoreTypes)
            {
                if (t == type || t.IsSubclassOf(type) || type.IsAssignableFrom(t))
                    return true;
            }

            // When no type rule matched, the name-only set decides.
            if (!_ignoreTypes.Contains(t))
                return _ignoresByName.Contains(jsonPropertyName);
            else
                return true;
        }
    }
}
