/*
 * Exposes a club vision block whose only member follows a stored pointer to the array of club
 * culture entries. It returns null when that pointer is zero.
 */
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    internal class ClubVision : BaseObject
    {
        public ClubVision(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext) { }

        public AutoUpdatingGameObjectReadOnlyCollection<ClubCultureItem> ClubCulture
        {
            get
            {
                var target = GameContext.Processor.GetPointer(MemoryAddress + ClubVisionOffset.ClubCultureArrayReferencePointer);
                if (target != Address.Zero)
                {
                    // Wraps the pointed-to array as a live collection of ClubCultureItem objects.
                    // A new wrapper is built on every access.
                    return new AutoUpdatingGameObjectReadOnlyCollection<ClubCultureItem>(target, 0, GameContext, null);
                }
                else
                {
                    // A zero pointer means there is no culture array, so callers must check for
                    // null.
                    return null;
                }
            }
        }
    }
}
