/// <summary>
/// Divides or multiplies an attribute by the current attributes multiplier; scaling down rounds to
/// nearest and never returns less than 1.
/// </summary>
internal class AttributeScaling
{
    public static sbyte ScaleDownPositive(sbyte a)
    {
        sbyte value = (sbyte) System.Math.Round((double) a / (double) AppPaths.Current.AttributesMultiplier);

        return value > 0 ? value : (sbyte) 1;
    }

    public static sbyte ScaleUp(sbyte a) { return (sbyte) (a * AppPaths.Current.AttributesMultiplier); }
}
