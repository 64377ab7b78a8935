/*
 * Holds, for one position role, the attributes each of its duties uses, kept in a
 * DutiesDictionary. Equality and hashing use the role alone, so two instances with the same role
 * but different duties compare equal.
 */
using Norvatec.Framework.GameObjects.Enums;
using JetBrains.Annotations;
using Newtonsoft.Json;

namespace Norvatec.Framework.Scout.Attributes.RolesAndDuties
{
    using RoleDuty = Norvatec.Framework.GameObjects.RoleDuty;
    [PublicAPI]
    internal class RoleAndDutiesAttributes : IEquatable<RoleAndDutiesAttributes>
    {
        private DutiesDictionary dutiesAttributes;

        public RoleAndDutiesAttributes(PositionRole role)
        {
            Role = role;
            DutiesAttributes = new DutiesDictionary();
        }

        public PositionRole Role { get; set; }

        /// <summary>
        /// Replace makes JSON deserialization assign a new dictionary through this setter instead
        /// of filling the existing one, so the setter gets to build its lookups.
        /// </summary>
        [JsonProperty(ObjectCreationHandling = ObjectCreationHandling.Replace)]
        public DutiesDictionary DutiesAttributes
        {
            get => dutiesAttributes;
            set
            {
                // Lookups are built before the dictionary is stored; a null value throws here.
                value.BuildDutiesHelper();
                dutiesAttributes = value;
            }
        }

        public void AddDuty(RoleDuty duty, List<DutyAttribute> attributes)
        {
            // Goes through DutiesDictionary.Add, which refreshes the lookups; a duty already
            // present throws.
            DutiesAttributes.Add(duty, attributes);
        }

        public override int GetHashCode()
        {
            return Role.GetHashCode();
        }

        public override bool Equals(object? obj)
        {
            if (obj is RoleAndDutiesAttributes otherRoleAndDuties)
            {
                return Equals(otherRoleAndDuties);
            }

            return base.Equals(obj);
        }

        public bool Equals(RoleAndDutiesAttributes other)
        {
            return other is not null && Role == other.Role;
        }
    }
}
