/// <summary>
/// A view that the update check tells its outcome: whether a newer version exists, and whether the
/// check failed.
/// </summary>
internal interface IUpdateCheckerView
{
    void UpdateCheckerResponse(bool newVersionAvailable, bool error);
}
