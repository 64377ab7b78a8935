/*
 * Coaching qualification levels, with Unset at -1 and None at 0, followed by licence levels up to
 * NoLicense at 8.
 */
namespace Norvatec.Mvvm.ViewModels.AdvancedSearch.Enums
{
    internal enum CoachingQualificationsType
    {
        Unset = -1,
        None,
        ContinentalPro,
        ContinentalA,
        ContinentalB,
        ContinentalC,
        NationalA,
        NationalB,
        NationalC,
        NoLicense,
        /// <summary>
        /// These seven values sit at 249 to 255, well above the levels, and each names a step
        /// between two levels.
        /// </summary>
        NoneToNationalC = 249, 
        NationalCToNationalB = 250, 
        NationalBToNationalA = 251, 
        NationalAToContinentalC = 252, 
        ContinentalCToContinentalB = 253, 
        ContinentalBToContinentalA = 254, 
        ContinetalAToPro = 255
    }
}
