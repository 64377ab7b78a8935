/*
 * Pairs one PositionRole with a map from RoleDuty to lists of ProcessTarget. The map starts empty,
 * and its setter replaces it outright, null included.
 */
using System.Collections.Generic;
using Norvatec.Framework.GameObjects;

internal class RoleAssignment
{
    private PositionRole _positionRole;
    private Dictionary<RoleDuty, List<ProcessTarget>> _dictionary = new Dictionary<RoleDuty, List<ProcessTarget>>();

    internal PositionRole Position
    {
        get => _positionRole;
        set => _positionRole = value;
    }

    internal Dictionary<RoleDuty, List<ProcessTarget>> DutyAssignments
    {
        get => _dictionary;
        set => _dictionary = value;
    }
}
