/*
 * Names one attribute a duty uses and flags whether it is a key attribute. Equality and hashing
 * both ignore case in the name and include the flag, so "Pace" and "pace" with the same flag
 * compare equal and hash alike.
 */
using JetBrains.Annotations;
using Newtonsoft.Json;

namespace Norvatec.Framework.Scout.Attributes.RolesAndDuties
{
    [PublicAPI]
    public class DutyAttribute : IEquatable<DutyAttribute>
    {
        /// <summary>
        /// Shortcut that always creates a non-key attribute.
        /// </summary>
        internal DutyAttribute(string name)
        {
            Name = name;
            KeyAttribute = false;
        }

        public DutyAttribute(string name, bool keyAttribute)
        {
            Name = name;
            KeyAttribute = keyAttribute;
        }


        public string Name { get; set; }
        public bool KeyAttribute { get; set; }

        public override int GetHashCode()
        {
            // A null name contributes 0 to the hash.
            return HashCode.Combine(Name is null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(Name), KeyAttribute);
        }

        public override bool Equals(object? obj)
        {
            if (obj is DutyAttribute otherDuty)
            {
                return Equals(otherDuty);
            }

            return base.Equals(obj);
        }

        public bool Equals(DutyAttribute other)
        {
            if (other is null)
            {
                return false;
            }

            return other.KeyAttribute.Equals(KeyAttribute) &&
                   other.Name.Equals(Name, StringComparison.OrdinalIgnoreCase);
        }
    }
}
