using Norvatec.Framework.GameObjects.Relations.Enums;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.Relations;
using RelationType = Norvatec.Framework.GameObjects.Relations.Enums.RelationType;
using RelationObjectType = Norvatec.Framework.GameObjects.Relations.Enums.RelationObjectType;

/// <summary>
/// A relation record of the newer objects: the object it points at, a number-or-reason short, the
/// kind of object and of relation, a level byte, a permanent-or-nationality byte and two more
/// fields. Each subclass gives its kind and what a reset writes; every field is read and written
/// in game memory on each access.
/// </summary>
internal abstract class Relation : BaseObject
{
    protected Relation(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext)
    {
    }

    internal abstract RelationType Type { get; }

    internal abstract RelationObjectType ObjectType { get; }

    /// <summary>
    /// Writes this kind's defaults into every field of the record.
    /// </summary>
    internal abstract override void ApplyConversion();

    protected Address ReadObjectAddress() => GameContext.Memory.ReadPointer(MemoryAddress + FieldOffsets2.RelationOffsets.ObjectAddress);

    protected void WriteObjectAddress(Address value) => GameContext.Memory.WritePointer(value, MemoryAddress + FieldOffsets2.RelationOffsets.ObjectAddress);

    protected short ReadNumberOrReason() => GameContext.Memory.ReadInt16(MemoryAddress + FieldOffsets2.RelationOffsets.NumberOrReason);

    protected void WriteNumberOrReason(short value) => GameContext.Memory.WriteInt16(value, MemoryAddress + FieldOffsets2.RelationOffsets.NumberOrReason);

    protected void WriteObjectType(RelationObjectType value) => GameContext.Memory.WriteByte((byte)value, MemoryAddress + FieldOffsets2.RelationOffsets.ObjectType);

    protected void WriteRelationType(RelationType value) => GameContext.Memory.WriteByte((byte)value, MemoryAddress + FieldOffsets2.RelationOffsets.RelationType);

    protected byte ReadLevel() => GameContext.Memory.ReadByte(MemoryAddress + FieldOffsets2.RelationOffsets.Level);

    protected void WriteLevel(byte value) => GameContext.Memory.WriteByte(value, MemoryAddress + FieldOffsets2.RelationOffsets.Level);

    protected byte ReadPermanentOrNationalityInfo() => GameContext.Memory.ReadByte(MemoryAddress + FieldOffsets2.RelationOffsets.PermanentOrNationalityInfo);

    protected void WritePermanentOrNationalityInfo(byte value) => GameContext.Memory.WriteByte(value, MemoryAddress + FieldOffsets2.RelationOffsets.PermanentOrNationalityInfo);

    protected void WriteUnknown1(short value) => GameContext.Memory.WriteInt16(value, MemoryAddress + FieldOffsets2.RelationOffsets.Unknown1);

    protected void WriteUnknown2(byte value) => GameContext.Memory.WriteByte(value, MemoryAddress + FieldOffsets2.RelationOffsets.Unknown2);

    /// <summary>
    /// The reset that most kinds make: no number or reason, this kind's codes, level 1, the given
    /// permanent-or-nationality byte and the two trailing fields cleared. The object is kept.
    /// </summary>
    protected void WriteDefaults(byte permanentOrNationalityInfo)
    {
        WriteNumberOrReason(0);
        WriteObjectType(ObjectType);
        WriteRelationType(Type);
        WriteLevel(1);
        WritePermanentOrNationalityInfo(permanentOrNationalityInfo);
        WriteUnknown1(0);
        WriteUnknown2(0xFF);
    }

    protected void WriteExtraValue(short value) => WriteUnknown1(value);

    protected void WriteExtraFlags(byte value) => WriteUnknown2(value);

    protected void WriteUnknownThree(short value) => WriteUnknown1(value);

    protected void WriteUnknownFour(byte value) => WriteUnknown2(value);
}
