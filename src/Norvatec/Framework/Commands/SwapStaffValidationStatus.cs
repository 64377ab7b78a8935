/*
 * Outcomes of checking a staff swap: Valid, one reason it fails, or Unknown.
 */
using Norvatec.Framework.GameObjects;

namespace Norvatec.Framework.Commands
{
    public enum SwapStaffValidationStatus
    {
        Valid,
        SelectClubOrNation,
        GamersCanOnlyBeManagers,
        StaffWithSameJob,
        MissingStaff,
        BothStaffAreTheSame,
        GamersCannotBeSwapped,
        Unknown
    }
}
