/*
 * Chooses the club and country relation subtypes for a player from the nation of the club that
 * owns the player's team. GetNationId follows the team address to that club's nation. Each public
 * method then looks the nation ID up in its own table. When the player has no team, the club has
 * no nation, or the nation is not listed, both methods fall back to the 15_21 subtype.
 */
using System.Collections.Generic;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;

internal static class RelationSubtypeResolver
{
    internal static RelationSubType GetClubRelationSubtype(Player player)
    {
        int? num = player.GetNationId();
        RelationSubType result;
        if (num.HasValue && RelationSubtypeResolver.ClubRelationSubtypes.TryGetValue(num.Value, out result))
        {
            return result;
        }
        return RelationSubType.FormedAtClub_15_21;
    }

    internal static RelationSubType GetCountryRelationSubtype(Player player)
    {
        int? num = player.GetNationId();
        RelationSubType result;
        if (num.HasValue && RelationSubtypeResolver.CountryRelationSubtypes.TryGetValue(num.Value, out result))
        {
            return result;
        }
        return RelationSubType.FormedAtCountry_15_21;
    }

    private static int? GetNationId(this Player player)
    {
        Address teamAddress = player.TeamAddress;
        // A zero or negative team address means the player has no team, so no nation ID is
        // returned.
        if (teamAddress <= Address.Zero)
        {
            return null;
        }
        Team team = new Team(teamAddress, player.Context);
        Nation nation = team?.Club?.Nation;
        if (nation != null)
        {
            return new int?(nation.ID);
        }
        return null;
    }

    /// <summary>
    /// Only the nation IDs listed here change the club subtype. For example, nation 776 gives
    /// FormedAtClub_15_21_IgnoreLoans here, but still gets the default FormedAtCountry_15_21,
    /// because the country table lists only 757.
    /// </summary>
    private static Dictionary<int, RelationSubType> ClubRelationSubtypes = new Dictionary<int, RelationSubType>
    {
        {
            757,
            RelationSubType.FormedAtClub_18_23
        },
        {
            776,
            RelationSubType.FormedAtClub_15_21_IgnoreLoans
        }
    };

    private static Dictionary<int, RelationSubType> CountryRelationSubtypes = new Dictionary<int, RelationSubType>
    {
        {
            757,
            RelationSubType.FormedAtCountry_18_23
        }
    };
}
