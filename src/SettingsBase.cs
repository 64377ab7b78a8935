/// <summary>
/// Holds nine fixed byte offsets set by field initializers; the isPe64 flag goes only to the base
/// class.
/// </summary>
internal sealed class SettingsBase : ImageLayoutBase
{
    internal byte Offset0;
    internal byte Offset1 = 6;
    internal byte Offset2 = 30;
    internal byte Offset3 = 12;
    internal byte Offset4 = 18;
    internal byte Offset5 = 24;
    internal byte Offset6 = 40;
    internal byte Offset7 = 47;
    internal byte Offset8 = 46;

    public SettingsBase(bool isPe64) : base(isPe64)
    {
    }
}
