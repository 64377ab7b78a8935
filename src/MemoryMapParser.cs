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
}
