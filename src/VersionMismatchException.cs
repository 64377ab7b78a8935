/*
 * Abstract base for version errors that holds the detected install and the supported platform
 * contexts. Its helpers describe an install by its version name with spaced separators, and a list
 * by each context's string, one per line.
 */
using System;
using System.Collections.Generic;
internal abstract partial class VersionMismatchException : GameException
{
  private readonly GameInstall gameVersion;
  private readonly IEnumerable<IPlatformContext> supportedVersions;

  public GameInstall GameVersion => this.gameVersion;

  public IEnumerable<IPlatformContext> SupportedVersions => this.supportedVersions;

  protected static string DescribeVersions(IEnumerable<IPlatformContext> versions) => string.Join<IPlatformContext>(Environment.NewLine, versions);

  protected static string DescribeVersions(GameInstall install) => StringExtensions2.ReplaceSeparators(install.VersionName, " ");
}
