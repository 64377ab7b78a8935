/*
 * Transfer embargo kinds stored in a byte; each known kind is one bit, and Unknown is 0xFF.
 */
namespace Norvatec.Framework.GameObjects.Enums
{
    internal enum TransferEmbargoType : byte
    {
        None = 0,
        InAdministration = 2,
        TransferBan = 4,
        DueToBreachOfFinancialRegulations = 8,
        CannotSignAttachedPlayers = 0x10,
        Unknown = 0xFF,
    }
}
