namespace Norvatec.Framework.GameObjects
{
    using Norvatec.Framework.IO;
    using Newtonsoft.Json;

    /// <summary>
    /// Wraps records whose type byte matches no known subtype. Every getter reads game memory, but
    /// every setter throws the value away, so these records are never altered.
    /// </summary>
    internal sealed class UnknownTypeRelation : Relation
    {
        internal UnknownTypeRelation(Address a, IGameEntity b) : base(a, b)
        {
        }

        #region Propeties
        internal override RelationSubType SubType
        {
            get => RelationSubType.Unknown;
            set
            {
            }
        }

        internal override byte Value
        {
            get => base.Value;
            set
            {
            }
        }

        internal override Address ObjectAddress
        {
            get => base.ObjectAddress;
            set
            {
            }
        }

        internal override RelationObjectType ObjectType
        {
            get => base.ObjectType;
            set
            {
            }
        }
        #endregion

        /// <summary>
        /// A reset leaves the record as it is.
        /// </summary>
        internal override void ApplyConversion()
        {
        }

        /// <summary>
        /// The type as the factory reads it, 32 bits, so a code past one byte is kept.
        /// </summary>
        internal override RelationType Type => (RelationType)Context.Status.ReadInt32(Address + FieldOffsets2.RelationOffsets.RelationType);
    }
}
