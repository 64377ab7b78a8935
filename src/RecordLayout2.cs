/// <summary>
/// Holds eighteen int offsets and a ResultKind, with four short-named members that forward to
/// FieldOffsetQ, FieldOffsetR, PrimaryDescriptor and ComputeRecordOffsets. ComputeRecordOffsets
/// fills sixteen offsets from IsPe64 but leaves FieldOffsetQ, FieldOffsetR and PrimaryDescriptor
/// alone. Those three change only through direct writes or through the forwarding properties.
/// </summary>
internal sealed class RecordLayout2 : ImageLayoutBase
{
    public RecordLayout2(bool isPe64)
        : base(isPe64)
    {
    }

    internal int FieldOffsetA;

    internal int FieldOffsetB;

    internal int FieldOffsetC;

    internal int FieldOffsetD;

    internal int FieldOffsetE;

    internal int FieldOffsetF;

    internal int FieldOffsetG;

    internal int FieldOffsetH;

    internal int FieldOffsetI;

    internal int FieldOffsetJ;

    internal int FieldOffsetK;

    internal int FieldOffsetL;

    internal int FieldOffsetM;

    internal int FieldOffsetN;

    internal int FieldOffsetO;

    internal int FieldOffsetP;

    internal int FieldOffsetQ;

    internal int FieldOffsetR;

    internal ResultKind PrimaryDescriptor;

    // The names that the loaders use for Q, R, PrimaryDescriptor and ComputeRecordOffsets.
    internal int cqg { get => FieldOffsetQ; set => FieldOffsetQ = value; }

    internal int cqh { get => FieldOffsetR; set => FieldOffsetR = value; }

    internal ResultKind cqi { get => PrimaryDescriptor; set => PrimaryDescriptor = value; }

    /// <summary>
    /// Calls straight through, so cqj and ComputeRecordOffsets have the same effect.
    /// </summary>
    internal void cqj() => ComputeRecordOffsets();

    /// <summary>
    /// Assigns out of declaration order. FieldOffsetN, O and P (160, 164 and 168 with IsPe64 true)
    /// fall below FieldOffsetL and FieldOffsetM, while FieldOffsetH and FieldOffsetI end up
    /// highest.
    /// </summary>
    internal void ComputeRecordOffsets()
    {
        this.FieldOffsetC = IsPe64 ? 4 : 8;
        this.FieldOffsetA = IsPe64 ? 8 : 12;
        this.FieldOffsetB = IsPe64 ? 12 : 16;
        this.FieldOffsetD = IsPe64 ? 56 : 88;
        this.FieldOffsetE = IsPe64 ? 60 : 96;
        this.FieldOffsetF = IsPe64 ? 68 : 112;
        this.FieldOffsetG = IsPe64 ? 72 : 120;
        this.FieldOffsetJ = IsPe64 ? 112 : 200;
        this.FieldOffsetL = IsPe64 ? 192 : 336;
        this.FieldOffsetK = IsPe64 ? 196 : 340;
        this.FieldOffsetM = IsPe64 ? 208 : 352;
        this.FieldOffsetH = IsPe64 ? 226 : 370;
        this.FieldOffsetI = IsPe64 ? 228 : 372;
        this.FieldOffsetN = IsPe64 ? 160 : 304;
        this.FieldOffsetO = IsPe64 ? 164 : 308;
        this.FieldOffsetP = IsPe64 ? 168 : 312;
    }
}
