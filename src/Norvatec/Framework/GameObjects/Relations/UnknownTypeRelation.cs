using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.Relations;
using RelationType = Norvatec.Framework.GameObjects.Relations.Enums.RelationType;
using RelationObjectType = Norvatec.Framework.GameObjects.Relations.Enums.RelationObjectType;

/// <summary>
/// A relation record whose type code has no class of its own. Its kind and object kind are the
/// codes the record holds (the type read as the factory reads it, 32 bits), and a reset leaves the
/// record as it is, so records the program does not know are never altered.
/// </summary>
internal sealed class UnknownTypeRelation : Relation
{
    internal UnknownTypeRelation(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext)
    {
    }

    internal override void ApplyConversion()
    {
    }

    internal override RelationType Type => (RelationType)GameContext.Memory.ReadInt32(MemoryAddress + FieldOffsets2.RelationOffsets.RelationType);

    internal override RelationObjectType ObjectType => (RelationObjectType)GameContext.Memory.ReadByte(MemoryAddress + FieldOffsets2.RelationOffsets.ObjectType);
}
