/// <summary>
/// A gamer's shortlist is shown under its own name: the list keeps one shortlist a name, whoever
/// made it.
/// </summary>
internal partial class GamerGroup
{
    private string dwm() => this._label;
}
