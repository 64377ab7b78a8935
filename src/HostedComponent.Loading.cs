using Norvatec.Framework.IO;

/// <summary>
/// The type objects that the loading steps find, one holder a kind of record, and the locator of
/// the save's file.
/// </summary>
internal abstract partial class HostedComponent
{
    /// <summary>The people: players, staff, player-staff, gamers, officials and agents.</summary>
    internal TypeObjectIds bib { get; } = new TypeObjectIds();
    internal TypeObjectIds bic { get; } = new TypeObjectIds();
    internal TypeObjectIds bid { get; } = new TypeObjectIds();
    internal TypeObjectIds bie { get; } = new TypeObjectIds();
    internal TypeObjectIds bif { get; } = new TypeObjectIds();
    internal TypeObjectIds big { get; } = new TypeObjectIds();
    internal TypeObjectIds bih { get; } = new TypeObjectIds();
    internal TypeObjectIds bii { get; } = new TypeObjectIds();
    internal TypeObjectIds bij { get; } = new TypeObjectIds();
    internal TypeObjectIds bik { get; } = new TypeObjectIds();
    internal TypeObjectIds bil { get; } = new TypeObjectIds();
    internal TypeObjectIds bim { get; } = new TypeObjectIds();
    internal TypeObjectIds bin { get; } = new TypeObjectIds();
    internal TypeObjectIds bio { get; } = new TypeObjectIds();
    internal TypeObjectIds bip { get; } = new TypeObjectIds();
    internal TypeObjectIds biq { get; } = new TypeObjectIds();
    internal TypeObjectIds bir { get; } = new TypeObjectIds();
    internal TypeObjectIds bis { get; } = new TypeObjectIds();

    /// <summary>Where the save game's file lies.</summary>
    internal IEntityInfo Roster { get; set; }
}
