/*
 * Wraps a dictionary from each duty to its list of attributes and keeps two derived lookups beside
 * it, one holding only key attributes and one holding the rest, split by each attribute's
 * KeyAttribute flag. Each Add, Remove and Clear rebuilds both lookups from the full contents, so
 * they match the dictionary after changes made through those methods. The indexer setter and edits
 * made inside a stored list leave the lookups as they were until BuildDutiesHelper runs again.
 */
using System.Collections;
using Norvatec.Framework.GameObjects;
using JetBrains.Annotations;
using Newtonsoft.Json;

namespace Norvatec.Framework.Scout.Attributes.RolesAndDuties
{
    [PublicAPI]
    internal class DutiesDictionary : IDictionary<RoleDuty, List<DutyAttribute>>
    {
        /// <summary>
        /// Backing store; every interface member delegates to it.
        /// </summary>
        private readonly Dictionary<RoleDuty, List<DutyAttribute>> dictionary;

        public DutiesDictionary()
        {
            dictionary = new Dictionary<RoleDuty, List<DutyAttribute>>();
        }

        public List<DutyAttribute> this[RoleDuty key]
        {
            get => dictionary[key];
            // Inserts or replaces without rebuilding the derived lookups.
            set => dictionary[key] = value;
        }

        public ICollection<RoleDuty> Keys => dictionary.Keys;

        public ICollection<List<DutyAttribute>> Values => dictionary.Values;

        public int Count => dictionary.Count;
        public bool IsReadOnly => false;

        public void Add(RoleDuty key, List<DutyAttribute> value)
        {
            dictionary.Add(key, value);
            // The rebuild runs after the add, so both lookups include the new duty; a duplicate
            // key makes Add throw before the rebuild is reached.
            BuildDutiesHelper();
        }

        public void Add(KeyValuePair<RoleDuty, List<DutyAttribute>> item)
        {
            dictionary.Add(item.Key, item.Value);
            BuildDutiesHelper();
        }

        public void Clear()
        {
            dictionary.Clear();
            BuildDutiesHelper();
        }

        public bool Contains(KeyValuePair<RoleDuty, List<DutyAttribute>> item)
        {
            return dictionary.Contains(item);
        }

        public bool ContainsKey(RoleDuty key)
        {
            return dictionary.ContainsKey(key);
        }

        public void CopyTo(KeyValuePair<RoleDuty, List<DutyAttribute>>[] array, int arrayIndex)
        {
            ((ICollection<KeyValuePair<RoleDuty, List<DutyAttribute>>>)dictionary).CopyTo(array, arrayIndex);
        }

        public IEnumerator<KeyValuePair<RoleDuty, List<DutyAttribute>>> GetEnumerator()
        {
            return dictionary.GetEnumerator();
        }

        public bool Remove(RoleDuty key)
        {
            var result = dictionary.Remove(key);
            // Rebuilds even when the key was absent and nothing changed.
            BuildDutiesHelper();
            return result;
        }

        public bool Remove(KeyValuePair<RoleDuty, List<DutyAttribute>> item)
        {
            // Removes by key alone; the list in the pair is not compared.
            var result = dictionary.Remove(item.Key);
            BuildDutiesHelper();
            return result;
        }

        public bool TryGetValue(RoleDuty key, out List<DutyAttribute> value)
        {
            return dictionary.TryGetValue(key, out value);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return dictionary.GetEnumerator();
        }
        
        /// <summary>
        /// Excluded from JSON and null until BuildDutiesHelper first runs, since the constructor
        /// does not build them.
        /// </summary>
        [JsonIgnore]
        public Dictionary<RoleDuty, DutyAttribute[]> DutyKeyAttributes { get; private set; }
        [JsonIgnore]
        public Dictionary<RoleDuty, DutyAttribute[]> DutyPreferableAttributes { get; private set; }

        /// <summary>
        /// Example: a duty with attributes A (key) and B (not key) maps to [A] in DutyKeyAttributes
        /// and to [B] in DutyPreferableAttributes; a duty with an empty list maps to two empty
        /// arrays, and a null list makes Where throw.
        /// </summary>
        internal void BuildDutiesHelper()
        {
            DutyKeyAttributes = dictionary.ToDictionary(x => x.Key,
                x => x.Value.Where(duty => duty.KeyAttribute)
                    .ToArray());

            DutyPreferableAttributes = dictionary.ToDictionary(x => x.Key,
                x => x.Value.Where(duty => !duty.KeyAttribute)
                    .ToArray());
        }
    }
}
