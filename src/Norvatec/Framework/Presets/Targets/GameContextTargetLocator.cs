/*
 * Resolves a preset action's target type and id list into matching objects from the held
 * GameContext, returned as dynamic so one call serves players, staff, clubs, teams, nations,
 * cities and officials. Player and staff lookups index the context by id and are copied into
 * lists. The other branches return deferred LINQ queries that run only when the caller enumerates
 * them. Team-scoped branches read a one-based team number from the action's extra parameter, and
 * FilterStaffByTeam narrows a club's staff to that team.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Presets.Actions;
using Norvatec.Framework.Presets.Helpers;

namespace Norvatec.Framework.Presets.Targets
{
    internal class GameContextTargetLocator : ITargetLocator
    {
        public GameContextTargetLocator(GameContext gameContext)
        {
            GameContext = gameContext;
        }
        
        public GameContext GameContext { get; set; }

        public IEnumerable<dynamic> GetTargets(IPresetAction action)
        {
            if (action.TargetType == PresetActionTargetType.Players)
            {
                // Each id goes through the AllPlayers indexer and null results are dropped; ToList
                // runs the lookups now rather than at enumeration.
                var players = action.TargetIds.Select(id => GameContext.AllPlayers[id]).Where(item => item != null);
                return players.ToList();
            }

            if (action.TargetType == PresetActionTargetType.TeamPlayers)
            {
                // Clamped to at least 1, so 0 or a negative value selects the first team; a value
                // of 3 selects Teams[2].
                var teamNumber = Math.Max(1, action.ExtraParameter.GetExtraParameterAsInteger());

                var clubs =
                    GameContext.Clubs.Where(club =>
                    {
                        // Clubs with fewer teams than teamNumber are skipped, which keeps the
                        // Teams[teamNumber - 1] index below in range.
                        return action.TargetIds.Contains(club.Id) && club.Teams.Count >= teamNumber;
                    });

                return clubs.SelectMany(club => club.Teams[teamNumber - 1].Players);
            }
            
            if (action.TargetType == PresetActionTargetType.Staff)
            {
                var staffMembers = action.TargetIds.Select(id => GameContext.AllGamers[id]).Where(item => item != null);
                return staffMembers.ToList();
            }
            
            if (action.TargetType == PresetActionTargetType.TeamStaffMembers)
            {
                var teamNumber = Math.Max(1, action.ExtraParameter.GetExtraParameterAsInteger());

                var clubs =
                    GameContext.Clubs.Where(club =>
                    {
                        return action.TargetIds.Contains(club.Id) && club.Teams.Count >= teamNumber;
                    });

                // Same club filter as the player branch, but staff come from the club's full staff
                // list and are kept only if assigned to the chosen team.
                return clubs.SelectMany(club => FilterStaffByTeam(club.AllStaffMembers, club.Teams[teamNumber - 1]));
            }
            
            if (action.TargetType == PresetActionTargetType.Gamer)
            {
                return GameContext.AllGamers.Where(gamer => action.TargetIds.Contains(gamer.Id));
            }
            
            else if (action.TargetType == PresetActionTargetType.Nation)
            {
                return GameContext.Nations.Where(x => action.TargetIds.Contains(x.Id));
            }
            
            else if (action.TargetType == PresetActionTargetType.Club)
            {
                return GameContext.Clubs.Where(x => action.TargetIds.Contains(x.Id));
            }
            
            else if (action.TargetType == PresetActionTargetType.ClubStaffMembers)
            {
                // Every staff member of each listed club, with no team restriction.
                return GameContext.Clubs.Where(x => action.TargetIds.Contains(x.Id)).SelectMany(x => x.AllStaffMembers);
            }
            
            else if (action.TargetType == PresetActionTargetType.Team)
            {
                return GameContext.Teams.Where(x => action.TargetIds.Contains(x.Id));
            }
            
            else if (action.TargetType == PresetActionTargetType.City)
            {
                return GameContext.Cities.Where(x => action.TargetIds.Contains(x.Id));
            }

            else if (action.TargetType == PresetActionTargetType.Official)
            {
                return GameContext.Officials.Where(x => action.TargetIds.Contains(x.Id));
            }

            // Target types without a branch return null rather than an empty sequence, so callers
            // must check for it.
            return null;
        }

        private IEnumerable<Staff> FilterStaffByTeam(IEnumerable<Staff> staffList, Team targetTeam)
        {
            // Teams are compared by MemoryAddress, not by reference; a staff member with no team
            // yields null through ?. and matches only if the target's address is also null.
            return staffList.Where(p => p.Team?.MemoryAddress == targetTeam?.MemoryAddress);
        }
    }
}
