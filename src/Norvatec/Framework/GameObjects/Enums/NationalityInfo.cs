
/*
 * Byte codes for a person's tie to a nation; apart from NoInfo at 0, the eleven members fill 0x50
 * to 0x5A with no gaps, so any other byte has no name.
 */
namespace Norvatec.Framework.GameObjects.Enums
{
    enum NationalityInfo : byte
    {
        NoInfo = 0x00,
        BornInNation = 0x55,
        DeclaredForNation = 0x53,
        RelativeBornInNation = 0x54,
        EligibleForNation = 0x50,
        NotEligibleForNation = 0x56,
        HasPlayedForNation = 0x51,
        GainedCitizenshipThroughRelative = 0x57,
        GainedCitizenshipButNotEligibleForNationYet = 0x58,
        GainedCitizenshipButTreatedAsForeign = 0x52,
        GainedCitizenshipAndDeclaredForNation = 0x59,
        GainedCitizenshipThroughRelativeButNotEligibleForNationYet = 0x5A,
    }
}
