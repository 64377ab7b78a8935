
/*
 * Byte codes for why clubs are rivals, NoReason being 0.
 */
namespace Norvatec.Framework.GameObjects.Relations.Enums
{
    enum RivalClubsReasons : byte
    {
        NoReason = 0,
        Local = 1,
        Competitive = 2,
        Historic = 3,
    }
}
