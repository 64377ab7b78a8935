/// <summary>
/// The names the official screens step their values by: the same move as MoveTowards, with the
/// same bounds.
/// </summary>
internal static partial class ValueStepper {
    internal static void SetAttributeNewValue(ref int targetValue, int origValue, bool invert, int maxValue = 20, int minValue = 1) {
        MoveTowards(ref targetValue, origValue, invert, maxValue, minValue);
    }

    internal static void SetValueIfChanged(ref short targetValue, short origValue, bool invert, int maxValue = 20, int minValue = 1) {
        MoveTowards(ref targetValue, origValue, invert, maxValue, minValue);
    }

    internal static void SetValueIfChanged(ref sbyte targetValue, sbyte origValue, bool invert, int maxValue = 20, int minValue = 1) {
        MoveTowards(ref targetValue, origValue, invert, maxValue, minValue);
    }
}
