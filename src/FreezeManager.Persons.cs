using Norvatec.Framework.GameObjects;

/// <summary>
/// The freezer under the name the team lists use: Freeze.Instance().
/// </summary>
internal static class Freeze
{
    internal static FreezeManager Instance() => FreezeManager.GetInstance();
}

/// <summary>
/// Freezing a person of either kind, as the team lists ask (Add, Remove).
/// </summary>
internal partial class FreezeManager
{
    /// <summary>Freezes a player or a staff member.</summary>
    public void Add(Person person) => FreezeEntity(person);

    /// <summary>Unfreezes a player or a staff member; false when it was not frozen.</summary>
    public bool Remove(Person person) => RemoveEntityFreeze(person);
}
