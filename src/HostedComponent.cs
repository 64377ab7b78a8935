using System.Collections.Generic;
using Norvatec.Framework.IO;

/// <summary>
/// What a game version finds in the running game: the table of where each object's fields lie
/// (Context, also named bia, Ids, IdTable and Schema), the pointers to the game's lists and
/// records, and the steps that load its data.
/// </summary>
internal abstract partial class HostedComponent
{
    protected HostedComponent(IPlatformContext host)
    {
        Host = host;
        Context = new GameIdTable(host?.Memory?.Target == null || !host.Memory.Target.Is32Bit);
    }

    internal IPlatformContext Host { get; }

    internal GameIdTable Context { get; set; }

    internal GameIdTable bia => Context;

    internal GameIdTable Ids => Context;

    internal GameIdTable IdTable => Context;

    internal GameIdTable Schema => Context;

    /// <summary>The address of the finances record that no club owns.</summary>
    internal Address bjf { get; set; } = Address.MinValue;

    internal Address Location { get; set; }

    internal List<IGameRuleChecker> Items { get; set; }

    internal List<RelativePointer> Records { get; set; }

    internal RelativePointer CurrentRecord { get; set; }

    internal PointerChain Slot2 { get; set; }

    internal PointerChain Slot3 { get; set; }

    internal PointerChain Slot4 { get; set; }

    internal PointerChain Slot5 { get; set; }

    internal PointerChain Slot6 { get; set; }

    internal PointerChain Slot8 { get; set; }

    internal PointerChain Slot9 { get; set; }

    internal PointerChain bit { get; set; }
}
