/*
 * Supplies four fixed groups of PositionRole values, plus a shared static Roles list of
 * RoleAssignment entries. Each Get method builds a new list on every call, so a caller may change
 * the result without affecting later calls or other callers. The groups hold 2, 10, 20 and 8
 * roles, and no role appears in more than one group.
 */
using System.Collections.Generic;
using Norvatec.Framework.GameObjects;

internal class RoleGroups
{
    /// <summary>
    /// This list is static and shared, and it stays null until assigned, because this class never
    /// assigns it.
    /// </summary>
    internal static List<RoleAssignment> Roles;

    internal static List<PositionRole> GetPairRoleGroup()
    {
        return new List<PositionRole>() {
            PositionRole.Centre,
            PositionRole.Goalkeeper
        };
    }

    /// <summary>
    /// Returns ten roles as a new list on each call.
    /// </summary>
    internal static List<PositionRole> GetTenRoleGroup()
    {
        return new List<PositionRole>() {
            PositionRole.RightDefence,
            PositionRole.SecondAttacker,
            PositionRole.AttackingMidfielder,
            PositionRole.MidfieldAttack,
            PositionRole.RightWing,
            PositionRole.LeftDefence,
            PositionRole.DefensiveMidfielder,
            PositionRole.MidfieldDefence,
            PositionRole.LeftWing,
            PositionRole.Attacker
        };
    }

    /// <summary>
    /// Returns twenty roles, in the order written.
    /// </summary>
    internal static List<PositionRole> GetTwentyOneRoleGroup()
    {
        return new List<PositionRole>() {
            PositionRole.RightDefenceCentre,
            PositionRole.AttackingMidfielderCentre,
            PositionRole.LeftDefenceCentre,
            PositionRole.ProvidingCover,
            PositionRole.RightSide,
            PositionRole.DefensiveMidfielderCentre,
            PositionRole.BoxToBox,
            PositionRole.LeftSide,
            PositionRole.OverlappingRunLeft,
            PositionRole.OverlappingRun,
            PositionRole.PlayMakerCentre,
            PositionRole.DefensiveCover,
            PositionRole.AttackLeft,
            PositionRole.AttackRight,
            PositionRole.OverlappingRunRight,
            PositionRole.FlairPlayer,
            PositionRole.GoingForward,
            PositionRole.SupportRight,
            PositionRole.SupportLeft,
            PositionRole.DefensiveSupport
        };
    }

    /// <summary>
    /// Returns eight roles, with a fresh list on each call like the other groups.
    /// </summary>
    internal static List<PositionRole> GetEightRoleGroup()
    {
        return new List<PositionRole>() {
            PositionRole.DefensiveRightWinger,
            PositionRole.DefensiveForward,
            PositionRole.DefensiveLeftWinger,
            PositionRole.AttackingForward,
            PositionRole.AttackingRightWinger,
            PositionRole.AttackingLeftWinger,
            PositionRole.DefensiveStriker,
            PositionRole.AttackingStriker
        };
    }
}
