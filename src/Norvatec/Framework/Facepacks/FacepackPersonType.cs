/*
 * Which persons a facepack applies to, numbered 0 to 4 in order.
 */
namespace Norvatec.Framework.Facepacks
{
    public enum FacepackPersonType
    {
        PlayersNewgens,
        HumanControlledPlayers,
        AllPlayers,
        AllStaff,
        Custom
    }
}
