/// <summary>
/// Six int offsets that stay zero until ComputeChunkOffsets picks each one from IsPe64;
/// ChunkOffsetA is 0 either way, while ChunkOffsetB and ChunkOffsetC are both 8 when IsPe64 is
/// true.
/// </summary>
internal sealed class ChunkLayout : ImageLayoutBase
{
    public ChunkLayout(bool isPe64)
        : base(isPe64)
    {
    }

    internal int ChunkOffsetA;

    internal int ChunkOffsetB;

    internal int ChunkOffsetC;

    internal int ChunkOffsetD;

    internal int ChunkOffsetE;

    internal int ChunkOffsetF;

    public void ComputeChunkOffsets()
    {
        this.ChunkOffsetA = IsPe64 ? 0 : 0;
        this.ChunkOffsetB = IsPe64 ? 8 : 12;
        this.ChunkOffsetC = IsPe64 ? 8 : 16;
        this.ChunkOffsetD = IsPe64 ? 4 : 8;
        this.ChunkOffsetE = IsPe64 ? 12 : 20;
        this.ChunkOffsetF = IsPe64 ? 16 : 24;
    }
}
