/// <summary>
/// What the newer relations know of the opened save: where, in the record layout of its version,
/// each relation field lies (SaveFileInfo.Version.VersionOffsets). The program reads every version
/// through its one offset table, so these are the fields of FieldOffsets2.
/// </summary>
internal partial class GameContext
{
    private static readonly SaveFileInfo saveFileInfo = new SaveFileInfo();

    public SaveFileInfo SaveFileInfo => saveFileInfo;
}

internal sealed class SaveFileInfo
{
    public SaveFileVersion Version { get; } = new SaveFileVersion();
}

internal sealed class SaveFileVersion
{
    public VersionOffsets VersionOffsets { get; } = new VersionOffsets();
}

internal sealed class VersionOffsets
{
    public RelationFieldOffsets Relations { get; } = new RelationFieldOffsets();
}

internal sealed class RelationFieldOffsets
{
    /// <summary>The relation's type code, stored as 32 bits.</summary>
    public int Type => FieldOffsets2.RelationOffsets.RelationType;
}
