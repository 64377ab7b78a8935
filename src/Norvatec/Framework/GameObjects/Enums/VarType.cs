
/*
 * VAR modes coded 1 to 5; the value 0 has no name.
 */
namespace Norvatec.Framework.GameObjects.Enums
{
    internal enum VarType
    {
        RefereeReview = 1,
        RemoteReview = 2,
        RefereeAndOrRemoteReview = 3,
        UnknownVARType = 4,
        NoVar = 5,
    }
}
