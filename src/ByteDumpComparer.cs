/*
 * Compares byte dumps by offset and value for use as an equality comparer. Two dumps match only at
 * the same offset, with equal values normally or with differing values when InvertMatch is set.
 */
using System.Collections.Generic;
using Norvatec.Framework.DataManagment.MemoryDumper;

internal class ByteDumpComparer : IEqualityComparer<ByteDump>
{
    private bool invertMatch;

    public bool InvertMatch
    {
        get => this.invertMatch;
        set => this.invertMatch = value;
    }

    public ByteDumpComparer(bool invertMatch)
    {
        this.InvertMatch = invertMatch;
    }

    public bool Equals(ByteDump x, ByteDump y)
    {
        if (this.InvertMatch)
        {
            return x.Offset == y.Offset && x.Value != y.Value;
        }
        if (x.Offset == y.Offset)
            return x.Value == y.Value;
        return false;
    }

    /// <summary>
    /// Hashes only the offset, so dumps at one offset share a bucket whatever their values, and
    /// Equals then decides the match in either mode.
    /// </summary>
    public int GetHashCode(ByteDump obj)
    {
        return obj.Offset.GetHashCode();
    }
}
