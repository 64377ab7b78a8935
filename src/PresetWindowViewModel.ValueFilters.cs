/*
 * Holds the entity context for target filtering, plus helpers to select staff by team and to
 * convert values to int.
 */
using System.Collections.Generic;
using System.Linq;
using Norvatec.Framework.GameObjects;

internal partial class PresetTargetFilter : IPresetActionExpander
{
    public PresetTargetFilter(IGameEntity context)
    {
        Context = context;
    }

    public IGameEntity Context { get; set; }

    private IEnumerable<Staff> SelectStaffMembersInTeam(IEnumerable<Staff> staff,
        Team selectedTeam)
    {
        // Matches by team address; when selectedTeam is null, only staff without a team match.
        return staff.Where(s => s.Team?.Address == selectedTeam?.Address);
    }

    private static int ToInt(object value)
    {
        try
        {
            // Only a boxed int unboxes; a boxed long, a string such as "5", or null throws and
            // gives 0.
            return (int) value;
        }
        catch
        {
            return 0;
        }
    }
}
