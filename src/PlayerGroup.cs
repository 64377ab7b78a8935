/*
 * Base group of players with an overridable Label and IsGamer flag.
 */
using System.Collections.Generic;
using Norvatec.Framework.GameObjects;

internal class PlayerGroup
{
    public virtual string Label { get; set; }

    public IEnumerable<Player> Players { get; set; }

    public virtual bool IsGamer => false;
}
