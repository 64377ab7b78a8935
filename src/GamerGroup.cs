/*
 * Player group flagged as a gamer's and carrying its Gamer; reading Label calls dwm(), while
 * writing stores into _label.
 */
using Norvatec.Framework.GameObjects;

internal partial class GamerGroup : PlayerGroup
{
    private string _label;

    public Gamer Gamer { get; set; }

    public override string Label
    {
        get => this.dwm();
        set => this._label = value;
    }

    public override bool IsGamer => true;
}
