using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Localization;
using Norvatec.Mvvm.ViewModels;
using Norvatec.Mvvm.ViewModels.Nations;

/// <summary>
/// With invert, origValue is a delta that is added to the target and then clamped. Without it,
/// origValue is copied over as it is and is never clamped.
/// </summary>
internal static partial class ValueStepper {
    /// <summary>
    ///     Adds origValue to targetValue within the given bounds when invert is set, otherwise takes over origValue
    /// </summary>
    internal static void MoveTowards(ref int targetValue, int origValue, bool invert, int maxValue = 20, int minValue = 1) {
        if(invert) {
            targetValue = MoveTowards(targetValue, origValue, maxValue, minValue);
        } else {
            targetValue = origValue;
        }
    }

    /// <summary>
    /// The cast back to short assumes the bounds fit in a short.
    /// </summary>
    internal static void MoveTowards(ref short targetValue, short origValue, bool invert, int maxValue = 20, int minValue = 1) {
        if(invert) {
            targetValue = (short) MoveTowards(targetValue, origValue, maxValue, minValue);
        } else {
            targetValue = origValue;
        }
    }

    internal static void MoveTowards(ref sbyte targetValue, sbyte origValue, bool invert, int maxValue = 20, int minValue = 1) {
        if(invert) {
            targetValue = (sbyte) MoveTowards(targetValue, origValue, maxValue, minValue);
        } else {
            targetValue = origValue;
        }
    }

    /// <summary>
    /// origValue is signed, so a negative delta can lower the byte. The plain copy casts, so -1
    /// becomes 255.
    /// </summary>
    internal static void MoveTowards(ref byte targetValue, sbyte origValue, bool invert, int maxValue = 20, int minValue = 1) {
        if(invert) {
            targetValue = (byte) MoveTowards(targetValue, origValue, maxValue, minValue);
        } else {
            targetValue = (byte) origValue;
        }
    }

    /// <summary>
    ///     Adds a delta to a value and clamps the result to the given bounds
    /// </summary>
    private static int MoveTowards(int value, int delta, int maxValue = 20, int minValue = 1) {
        // temporär: Wert * 100 da interpolation in % sein soll
        if(maxValue > 1000) delta *= 100;

        // Bounds above 1000 scale the delta, so a delta of 3 with max 10000 adds 300.
        value += delta;

        // With the default bounds, 19 + 5 gives 20 and 2 - 4 gives 1.
        if(value < minValue) value = minValue;
        else if(value > maxValue) value = maxValue;

        return value;
    }
}
