internal static class ConstantLimits
{
    internal static class ValueLimits
    {
        internal const int MaxSlots = 302;
        internal const int MaxEntries = 558;
    }
}

/// <summary>
/// Eighteen slots, numbered 0 to 17; the default value is Slot0.
/// </summary>
internal enum SlotIndex
{
    Slot0 = 0,
    Slot1 = 1,
    Slot2 = 2,
    Slot3 = 3,
    Slot4 = 4,
    Slot5 = 5,
    Slot6 = 6,
    Slot7 = 7,
    Slot8 = 8,
    Slot9 = 9,
    Slot10 = 10,
    Slot11 = 11,
    Slot12 = 12,
    Slot13 = 13,
    Slot14 = 14,
    Slot15 = 15,
    Slot16 = 16,
    Slot17 = 17,
}

internal enum ScanMode2
{
    Mode0 = 0,
    Mode1 = 1,
    Mode2 = 2,
}

internal enum ReportLevel
{
    Level0 = 0,
    Level1 = 1,
    Level2 = 2,
    Level3 = 3,
    Level4 = 4,
    Level5 = 5,
    Level6 = 6,
}

internal enum MatchMode
{
    Single = 0,
    Multiple = 1,
    Exact = 2,
}

internal enum Option
{
    Option0 = 0,
    Option1 = 1,
}

internal enum Stage2
{
    Stage0 = 0,
    Stage1 = 1,
    Stage22 = 2,
}
