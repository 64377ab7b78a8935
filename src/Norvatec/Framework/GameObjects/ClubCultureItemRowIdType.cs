/*
 * Lists row id kinds, each with an explicit numeric code, and uses -1 for Unset.
 */
namespace Norvatec.Framework.GameObjects
{ 
    public enum ClubCultureItemRowIdType
    {
        Unset = -1,
        Club = 0x03,
        Continent = 0x05,
        Nation = 0x09,
        Competition = 0x19
    }
}
