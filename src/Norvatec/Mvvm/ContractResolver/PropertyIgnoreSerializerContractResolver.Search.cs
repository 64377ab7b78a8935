using System;
using System.Collections.Generic;

namespace Norvatec.Mvvm.ContractResolver {
    public partial class PropertyIgnoreSerializerContractResolver {
        /// <summary>
        /// Starts with no rules; the view models add theirs through IgnoreType and
        /// IgnorePropertyByName.
        /// </summary>
        public PropertyIgnoreSerializerContractResolver() {
            ignores = new Dictionary<Type, HashSet<string>>();
            globalIgnores = new HashSet<string>();
            typeIgnores = new HashSet<Type>();
        }

        /// <summary>
        /// Ignores the properties of these JSON names on every type.
        /// </summary>
        public void IgnorePropertyByName(params string[] jsonPropertyNames) {
            foreach(var prop in jsonPropertyNames) {
                globalIgnores.Add(prop);
            }
        }
    }
}
