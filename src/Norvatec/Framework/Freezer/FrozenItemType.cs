
/*
 * Kinds of frozen item: Player is 0, Staff 1 and Unsupported 2.
 */
namespace Norvatec.Framework.Freezer
{
    public enum FrozenItemType
    {
        Player,
        Staff,
        Unsupported
    }
}
