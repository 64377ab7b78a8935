using System.Collections.Generic;

internal abstract partial class VersionMismatchException
{
  /// <summary>
  /// The game that was opened, the versions that were tried and the message that tells the user
  /// what to do.
  /// </summary>
  protected VersionMismatchException(GameInstall information, IEnumerable<IPlatformContext> supportedGameVersions, string message)
    : base(message)
  {
    this.gameVersion = information;
    this.supportedVersions = supportedGameVersions;
  }
}
