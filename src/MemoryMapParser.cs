using System;
using System.Text.RegularExpressions;

internal class MemoryMapParser
{
    private static System.Text.RegularExpressions.Regex memoryMapLinePattern = new System.Text.RegularExpressions.Regex("(.*)[ ]{1,}(.{1,16})[-]{1,}(.{1,16})(?:[ ]*[[]{1}.*[]]{1}[ ]*)(.{3})(?:[/]*)(.{3})(?:[ ]*)(.{6})(?:[ ]*)(.*)", System.Text.RegularExpressions.RegexOptions.Compiled);

    private static ulong ParseHex(string a)
    {
        try
        {
            // Null, empty, non-hex or over-64-bit text all return zero, indistinguishable from a
            // real zero address.
            return Convert.ToUInt64(a.Trim(), 16);
        }
        catch
        {
            return 0;
        }
    }

    private static MemoryBackend.ProtectionEnum ParseProtection(string a)
    {
        MemoryBackend.ProtectionEnum protectionEnum = 0;
        // Letters match anywhere in the text, not by position; "---" gives no protection.
        if (a.Contains("r"))
        {
            protectionEnum |= MemoryBackend.ProtectionEnum.VM_PROT_READ;
        }
        if (a.Contains("w"))
        {
            protectionEnum |= MemoryBackend.ProtectionEnum.VM_PROT_WRITE;
        }
        if (a.Contains("x"))
        {
            protectionEnum |= MemoryBackend.ProtectionEnum.VM_PROT_EXECUTE;
        }
        return protectionEnum;
    }

    /// <summary>
    /// Reads a region map in the form that macOS vmmap prints, one region a line:
    /// "TYPE  START-END [ sizes ] PRT/MAX SM=MOD  DETAIL". Lines of another form, and lines whose
    /// end is not above their start (such as the column headings), give no region.
    /// </summary>
    internal static List<ProtectedMemoryRegion> Parse(string text)
    {
        var regions = new List<ProtectedMemoryRegion>();
        if (string.IsNullOrEmpty(text))
        {
            return regions;
        }

        foreach (string line in text.Split('\n'))
        {
            ProtectedMemoryRegion region = ParseLine(line.TrimEnd('\r'));
            if (region != null)
            {
                regions.Add(region);
            }
        }

        return regions;
    }

    /// <summary>
    /// The region of one map line: its type, start and end, current and maximum protection, share
    /// mode and detail (the mapped file or the zone). Null when the line is not a region.
    /// </summary>
    internal static ProtectedMemoryRegion ParseLine(string line)
    {
        Match match = memoryMapLinePattern.Match(line);
        if (!match.Success)
        {
            return null;
        }

        ulong start = ParseHex(match.Groups[2].Value);
        ulong end = ParseHex(match.Groups[3].Value);
        if (end <= start)
        {
            return null;
        }

        return new ProtectedMemoryRegion(new UIntPtr(start), new IntPtr((long)(end - start)), line.Trim(),
            ParseProtection(match.Groups[4].Value), ParseProtection(match.Groups[5].Value),
            match.Groups[1].Value.Trim(), match.Groups[6].Value.Trim(), match.Groups[7].Value.Trim());
    }
}
