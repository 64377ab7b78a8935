/*
 * Json.NET contract resolver that marks a property as ignored when its name is listed for its
 * declaring type, its type matches an ignored type or anything assignable to one, or its name is
 * in a global list. CreateProperty lets the base resolver build each property, then asks IsIgnored
 * whether to suppress it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Serialization;
using System.Reflection;

namespace Norvatec.Mvvm.ContractResolver {
    /// <summary>
    /// Contract resolver that skips configured properties, property names and property types
    /// </summary>
    public partial class PropertyIgnoreSerializerContractResolver : Newtonsoft.Json.Serialization.DefaultContractResolver {
        /// <summary>
        /// Property names to skip, keyed by declaring type.
        /// </summary>
        private readonly Dictionary<Type, HashSet<string>> ignores;
        /// <summary>
        /// Names skipped on every type.
        /// </summary>
        private readonly HashSet<string> globalIgnores;
        /// <summary>
        /// Types whose properties are skipped, including types assignable to them.
        /// </summary>
        private readonly HashSet<Type> typeIgnores;

        /// <summary>
        /// Ignores all properties of type (and derived/inherited from type)
        /// </summary>
        public void IgnoreType(Type type) {
            if(!typeIgnores.Contains(type)) {
                typeIgnores.Add(type);
            }
        }

        protected override Newtonsoft.Json.Serialization.JsonProperty CreateProperty(MemberInfo member, Newtonsoft.Json.MemberSerialization memberSerialization) {
            Newtonsoft.Json.Serialization.JsonProperty prop = base.CreateProperty(member, memberSerialization);

            if(IsIgnored(prop.PropertyType, prop.DeclaringType, prop.PropertyName)) {
                // Setting both the predicate and Ignored keeps the property out of the contract
                // rather than just unwritten.
                prop.ShouldSerialize = _ => false;
                prop.Ignored = true;
            }

            return prop;
        }

        private bool IsIgnored(Type propertyType, Type type, string propertyName) {
            // Lookup uses the declaring type exactly, so names registered for a derived type do
            // not match properties it inherits from a base.
            if(ignores.ContainsKey(type)) {
                if(ignores[type].Contains(propertyName)) return true;
            }

            foreach(var ignoreType in typeIgnores) {
                // IsAssignableFrom also covers interfaces, so a property typed List<int> matches
                // an ignored IEnumerable.
                if(propertyType == ignoreType || propertyType.IsSubclassOf(ignoreType) || ignoreType.IsAssignableFrom(propertyType)) {
                    return true;
                }
            }

            if(typeIgnores.Contains(propertyType)) return true;

            return globalIgnores.Contains(propertyName);
        }
    }
}
