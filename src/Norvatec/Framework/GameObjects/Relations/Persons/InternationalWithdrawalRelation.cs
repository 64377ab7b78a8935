using Norvatec.Framework.GameObjects.Relations.Enums;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.Relations.Persons
{
    using RelationType = Norvatec.Framework.GameObjects.Relations.Enums.RelationType;
    using RelationObjectType = Norvatec.Framework.GameObjects.Relations.Enums.RelationObjectType;
    /// <summary>
    /// Has no object. The reset points it at address zero, and no ObjectAddress property is
    /// offered.
    /// </summary>
    internal sealed class InternationalWithdrawalRelation : Relation
    {
        internal InternationalWithdrawalRelation(Address memoryAddress, IGameContext gameContext)
            : base(memoryAddress, gameContext)
        {
        }

        /// <summary>
        /// Only object type, address and level are written. All other fields keep whatever the
        /// record held before.
        /// </summary>
        internal override void ApplyConversion()
        {
            WriteObjectType(RelationObjectType.Other);
            WriteObjectAddress(new Address(0));
            WriteLevel(50);
		}

        internal override RelationType Type
        {
            get
            {
                return RelationType.InternationalWithdrawal;
            }
        }

        internal override RelationObjectType ObjectType
        {
            get
            {
                return RelationObjectType.Other;
            }
        }
    }
}
