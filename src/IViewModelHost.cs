/// <summary>
/// The game loader as the main window sees it: whether a game is being read, and the status of the
/// loaded game.
/// </summary>
internal interface IViewModelHost
{
    void Refresh(bool active);

    bool IsBusy { get; }

    IStatusSource GetStatusSource();

    /// <summary>Where the last load stands.</summary>
    ViewMode Mode { get; }

    /// <summary>Raised once when the game loads another save than the one that was read.</summary>
    event System.EventHandler SaveGameChanged;

    /// <summary>
    /// Finds the game, tells its version and reads its objects; throws a GameException that says
    /// why when it cannot.
    /// </summary>
    IGameEntity LoadGame(LaunchOptions options);
}
