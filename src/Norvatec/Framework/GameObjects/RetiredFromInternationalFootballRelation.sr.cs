namespace Norvatec.Framework.GameObjects
{
    using Norvatec.Framework.IO;
    using Newtonsoft.Json;

    /// <summary>
    /// Value and ObjectAddress are kept in fields of this instance, not in game memory. They read
    /// as defaults until set, and writes to them never reach the game. Writes to SubType and
    /// ObjectType are ignored.
    /// </summary>
    internal sealed class RetiredFromInternationalFootballRelation : Relation
    {
        private byte _value;
        private Address _objectType;

        internal RetiredFromInternationalFootballRelation(Address a, IGameEntity b) : base(a, b)
        {
        }

        #region Propeties
        internal override byte Value
        {
            get => _value;
            set => _value = value;
        }

        internal override Address ObjectAddress
        {
            get => _objectType;
            set => _objectType = value;
        }

        internal override RelationSubType SubType
        {
            get => RelationSubType.RetiredFromInternationalFootball;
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
