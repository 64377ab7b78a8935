// Part of the stand-in game (stubs/GameStandIn): memory that is being laid out, page by page,
// and written as the chunk file that fm maps. It holds no logic of the program.
using System.ComponentModel;
using System.IO;
using Norvatec.Framework.IO;

/// <summary>
/// Memory of the image under construction: 4 KiB pages that exist once written, zeros elsewhere;
/// new records are allocated upwards from 0x8000000.
/// </summary>
internal sealed class SparseImage : MemoryAccessor
{
    private const int PageSize = 4096;
    private readonly SortedDictionary<long, byte[]> pages = new SortedDictionary<long, byte[]>();
    private long next = 0x8000000;

    internal SparseImage(Address moduleBase)
    {
        Target = new GameInstall { Address = moduleBase, Format = ToggleState.File };
    }

    internal override byte[] ReadMemory(Address address, uint size, out int bytesRead)
    {
        var buffer = new byte[size];
        long start = address.ToInt64();
        for (long i = 0; i < size; i++)
        {
            if (pages.TryGetValue((start + i) / PageSize, out byte[] page))
            {
                buffer[i] = page[(start + i) % PageSize];
            }
        }
        bytesRead = (int)size;
        return buffer;
    }

    internal override bool WriteMemory(Address address, byte[] data, uint size)
    {
        long start = address.ToInt64();
        for (long i = 0; i < size; i++)
        {
            long number = (start + i) / PageSize;
            if (!pages.TryGetValue(number, out byte[] page))
            {
                pages[number] = page = new byte[PageSize];
            }
            page[(start + i) % PageSize] = data[i];
        }
        return true;
    }

    internal override Win32Exception GetLastError() => null;

    internal override Address Allocate(uint size)
    {
        Address address = next;
        next += (size + 15) & ~15L;
        return address;
    }

    /// <summary>
    /// Writes each run of consecutive pages as one chunk: its address and length (little-endian
    /// 64-bit numbers), then its bytes.
    /// </summary>
    internal void WriteChunks(Stream stream)
    {
        using var writer = new BinaryWriter(stream, System.Text.Encoding.UTF8, true);
        foreach (List<long> run in Runs())
        {
            writer.Write((ulong)(run[0] * PageSize));
            writer.Write((ulong)(run.Count * PageSize));
            run.ForEach(number => writer.Write(pages[number]));
        }
    }

    /// <summary>Writes the pages at their own offsets, as a sparse flat file of the memory.</summary>
    internal void WriteFlat(Stream stream)
    {
        foreach (KeyValuePair<long, byte[]> page in pages)
        {
            stream.Seek(page.Key * PageSize, SeekOrigin.Begin);
            stream.Write(page.Value, 0, PageSize);
        }
        stream.Flush();
    }

    private IEnumerable<List<long>> Runs()
    {
        List<long> run = null;
        foreach (long number in pages.Keys)
        {
            if (run != null && run[^1] + 1 == number)
            {
                run.Add(number);
                continue;
            }
            if (run != null)
            {
                yield return run;
            }
            run = new List<long> { number };
        }
        if (run != null)
        {
            yield return run;
        }
    }
}
