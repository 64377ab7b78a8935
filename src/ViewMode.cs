/// <summary>
/// Where the game loader stands: reading the game, done (the game is ready), or why it stopped.
/// </summary>
internal enum ViewMode
{
    None,
    InProgress,
    Successful,
    Ready = Successful,
    GameNotSupported,
    OtherError
}
