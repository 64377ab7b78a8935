/// <summary>
/// The editions of the game that the editor attaches to: the full game, or its Touch build.
/// </summary>
internal enum UserType
{
    Manager,
    Touch,
}

/// <summary>
/// The loaded game's data under the name the bonuses and clauses panel uses: which edition of the
/// game the user plays (UserType).
/// </summary>
internal sealed class DataManager
{
    internal static DataManager Instance { get; } = new DataManager();

    /// <summary>
    /// Touch when the loaded game runs from a Touch build (GameInstall.IsTouchPlatform: its path
    /// names it), otherwise Manager, also while no game is loaded.
    /// </summary>
    internal UserType UserType =>
        GameSession.GetGame(false)?.Status?.Target?.IsTouchPlatform == true ? UserType.Touch : UserType.Manager;
}
