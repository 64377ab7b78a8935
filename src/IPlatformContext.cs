using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

/// <summary>
/// One supported game version on one platform: how to recognise it in the running game, the
/// memory it is read through and, through Host, where its data and object tables lie. The short
/// names are the ones the game objects use for the same members.
/// </summary>
internal interface IPlatformContext
{
    HostedComponent Host { get; set; }

    MemoryAccessor Memory { get; set; }

    MemoryAccessor Lifecycle => Memory;

    HostedComponent lps => Host;

    HostedComponent PlatformInfo => Host;

    HostedComponent Declaration => Host;

    HostedComponent Definitions => Host;

    HostedComponent Offsets => Host;

    HostedComponent Database => Host;

    List<string> ValidNames { get; set; }

    List<string> Paths => ValidNames;

    bool IsCurrentPlatform { get; }

    bool IsManagerZone { get; set; }

    /// <summary>A touch (mobile) build of the game; its records lie further on (lwz).</summary>
    bool IsDirty => IsManagerZone;

    bool lqa => IsDirty;

    /// <summary>The staff records of this version share the player records' layout.</summary>
    bool SharesPlayerLayout => false;

    IGameRuleChecker RuleChecker { get; set; }

    OSPlatform Platform2 { get; }

    OSPlatform Platform => Platform2;

    string PrimaryName { get; }

    /// <summary>The opened game's memory, whose Header tells its build (32 or 64 bits).</summary>
    MemoryAccessor SaveGameData => Memory;

    /// <summary>The game's version: the one the game reports, else the build this version reads.</summary>
    string GameVersion => string.IsNullOrEmpty(Memory?.Target?.VersionName) ? ValidNames?.FirstOrDefault() : Memory.Target.VersionName;

    /// <summary>The builds that this version reads, as the user is shown them.</summary>
    string PlatformName => ToString();

    DateTime? GetGameDate();

    int? GetSaveGameId();

    bool IsSupported();

    bool IsRunning2();

    /// <summary>
    /// Whether this version reads the game whose version name is given; with checkRoot, a name
    /// that starts with the version's root counts too.
    /// </summary>
    bool TrySetFlag(string name, bool checkRoot) => false;
}
