/// <summary>
/// The folders of the rating settings: the user's own copies beside the other settings, and the
/// copies shipped in the program folder.
/// </summary>
internal static class MemberFolderPaths
{
    internal static string CommandsConfigFolderPath => AppPaths.SettingsFolder;

    internal static string ProgramFolderPath => AppPaths.InstallFolder;
}
