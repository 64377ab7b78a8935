using System.Collections.Generic;

namespace Norvatec.Mvvm.ViewModels.Competitions.Stages.Cup;

internal partial class RoundTieViewModel
{
    /// <summary>
    /// The properties that the tie recomputes itself (its validation state) and that are never
    /// saved: SaveViewChanges asks only for the selected teams.
    /// </summary>
    private readonly HashSet<string> changedPropertiesToIgnore = new HashSet<string>();
}
