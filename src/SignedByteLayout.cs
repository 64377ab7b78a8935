/// <summary>
/// Two sbyte slots start at -1, and SetSignedDefaults sets them to 0 and 8 whatever IsPe64 is.
/// </summary>
internal sealed class SignedByteLayout : ImageLayoutBase
{
    public SignedByteLayout(bool isPe64)
        : base(isPe64)
    {
    }

    internal sbyte SignedSlotA = -1;

    internal sbyte SignedSlotB = -1;

    internal void SetSignedDefaults()
    {
        this.SignedSlotA = 0;
        this.SignedSlotB = 8;
    }
}
