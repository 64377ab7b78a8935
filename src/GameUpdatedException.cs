/*
 * Reports a game version outside the supported list. The message depends on whether the install's
 * version name gives any description.
 */
using System;
using System.Collections.Generic;

internal class GameUpdatedException : VersionMismatchException
{
  public GameUpdatedException(GameInstall information, IEnumerable<IPlatformContext> supportedGameVersions)
    : base(information, supportedGameVersions, GameUpdatedException.BuildUpdatedMessage(information, supportedGameVersions))
  {
  }

  protected static string BuildUpdatedMessage(GameInstall information, IEnumerable<IPlatformContext> supportedGameVersions)
  {
    string str = VersionMismatchException.DescribeVersions(information);
    // A null or empty version name gives a generic cannot-load message instead of naming the
    // version; a whitespace-only name still takes the updated-version message. Both messages end
    // with the supported versions, one per line.
    if (string.IsNullOrEmpty(str))
      return "NORVATEC was unable to load your game." + Environment.NewLine + "Please make sure your savegame is fully loaded, if it is, please save it (without exiting FM) and then try again." + Environment.NewLine + Environment.NewLine + "Supported Versions:" + Environment.NewLine + VersionMismatchException.DescribeVersions(supportedGameVersions);
    return "It seems that your game was updated to an unsupported version (" + str + ")." + Environment.NewLine + Environment.NewLine + "An update for NORVATEC should be released as soon as possible" + Environment.NewLine + Environment.NewLine + "Supported Versions:" + Environment.NewLine + VersionMismatchException.DescribeVersions(supportedGameVersions);
  }
}
