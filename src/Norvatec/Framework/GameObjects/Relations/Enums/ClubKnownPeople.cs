
/*
 * Byte codes for how people and clubs are linked: formation periods, and the reasons a club likes
 * a person, a person likes a club, or a person likes another person.
 */
namespace Norvatec.Framework.GameObjects.Relations.Enums
{
    /// <summary>
    /// Codes 1 to 8 name the periods and Done is 10, so 9 has no name.
    /// </summary>
    enum FormedAtPeriod : byte
    {
        FormedAt_3Years_15_21 = 1,
        FormedAt_3Years_0_21 = 2,
        FormedAt_3Years_0_23 = 3,
        FormedAt_3Years_0_17 = 4,
        FormedAt_3Years_15_21_IgnoreLoans = 5,
        FormedAt_4Years_0_19 = 6,
        FormedAt_2Years_15_21 = 7,
        FormedAt_3Years_0_21_IgnoreLoans = 8,
        Done = 10
    }

    /// <summary>
    /// Members after NoReason take implicit codes counting up by one, so Player is 1 and Founder 8;
    /// the two enums below follow the same rule, ending at BackroomStaff 4 and YouthStaff 11.
    /// </summary>
    enum ClubLikesPersonReasons : byte
    {
        NoReason = 0,
        Player,
        Manager,
        BackroomStaff,
        Chairman,
        PlayerAndManager,
        Owner,
        ClubStaff,
        Founder
    }

    enum PersonLikesClubReason : byte
    {
        NoReason = 0,
        Supporter,
        Player,
        Manager,
        BackroomStaff
    }

    enum PersonLikesPersonReasons : byte
    {
        NoReason = 0,
        Parent,
        Sibling,
        Child,
        Relation,
        Teammate,
        Manager,
        Player,
        BackroomStaff,
        Idol,
        Friend,
        YouthStaff
    }
}
