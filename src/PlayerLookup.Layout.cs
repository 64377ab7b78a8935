/// <summary>
/// The player-layout field that PlayerLookup reads beside RecordNext and RecordPrev: the asking
/// value, a 4-byte amount right after RecordPrev's two bytes.
/// </summary>
internal sealed partial class NativeLayout
{
    internal int AskValue = 372;
}
