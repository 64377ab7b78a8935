/// <summary>
/// The game loader as the main window sees it: whether a game is being read, and the status of the
/// loaded game.
/// </summary>
internal interface IViewModelHost
{
    void Refresh(bool active);

    bool IsBusy { get; }

    IStatusSource GetStatusSource();
}
