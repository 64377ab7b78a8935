/*
 * Item limits shared as constants: both stack sizes are 500, half the 1000 item cap.
 */
namespace Norvatec.Framework.GameObjects.Constants
{
    internal static class ItemsConstants
    {
        internal const int StandardStackSize = 500;
        internal const int MaxItemCount = 1000;
        internal const int DefaultStackSize = 500;
    }
}
