using System.Threading;

/// <summary>
/// A batch: while a preset writes to many players and staff members, the freezer's passes that
/// put frozen values back wait, so that none of them runs between two of the preset's writes.
/// </summary>
internal partial class FreezeManager
{
    /// <summary>
    /// True on the thread that opened a batch, until it ends it.
    /// </summary>
    public bool IsInBatch => Monitor.IsEntered(FrozenPlayers) && Monitor.IsEntered(FrozenStaff);

    public void BeginBatch()
    {
        Monitor.Enter(FrozenPlayers);
        Monitor.Enter(FrozenStaff);
    }

    /// <summary>
    /// Must be called on the thread that began the batch.
    /// </summary>
    public void EndBatch()
    {
        Monitor.Exit(FrozenStaff);
        Monitor.Exit(FrozenPlayers);
    }

    /// <summary>
    /// What is frozen and how, for the log: "Players: 2 | Staff: 0 | Can increase: False".
    /// </summary>
    public string GetFrozenOptionsString()
    {
        return $"Players: {FrozenPlayers.Count} | Staff: {FrozenStaff.Count} | Can increase: {AppPaths.Current.FreezeAttributesCanIncrease}";
    }
}
