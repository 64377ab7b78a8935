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
    }
}
