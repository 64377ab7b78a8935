/*
 * Reports a recognised game version whose savegame is not loaded yet. The message is built by a
 * static method before the base constructor runs, and it lists every supported version.
 */
using System;
using System.Collections.Generic;
internal class GameNotLoadedException : VersionMismatchException
{
  public GameNotLoadedException(GameInstall information, IEnumerable<IPlatformContext> supportedGameVersions)
    : base(information, supportedGameVersions, GameNotLoadedException.BuildNotLoadedMessage(information, supportedGameVersions))
  {
  }

  protected static string BuildNotLoadedMessage(GameInstall information, IEnumerable<IPlatformContext> supportedGameVersions)
  {
    string str = VersionMismatchException.DescribeVersions(information);
    // The install is named by its version name with the separators turned into spaces. The
    // supported versions follow, one per line, each as its ToString gives it.
    return "NORVATEC does supports your game version (" + str + "), " + "but it seems that your savegame is not loaded yet.." + Environment.NewLine + Environment.NewLine + "If you are sure that your savegame is fully loaded, " + "save it (without exiting FM) and then try again." + Environment.NewLine + Environment.NewLine + "Supported Versions:" + Environment.NewLine + VersionMismatchException.DescribeVersions(supportedGameVersions);
  }
}
