/*
 * Holds a group of alternative sentences that share one id and one file offset, plus a
 * per-sentence word index built on first use.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Framework.IO.Ltc;

public class Translation
{
    private volatile Dictionary<string, HashSet<string>> sentencesWordsCache;
    private HashSet<string> sentences;
    private long offset;
    private int id;

    public Translation()
    {
        // The set is case-insensitive, so sentences differing only in case are kept once.
        Sentences = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
    }

    public HashSet<string> Sentences
    {
        get
        {
            return sentences;
        }
        set
        {
            sentences = value;
        }
    }

    public Dictionary<string, HashSet<string>> SentencesWords
    {
        get
        {
            // Double-checked locking: the volatile field lets readers skip the lock once the index
            // exists, and the dictionary is published only after it is filled.
            if ((sentencesWordsCache == null ? 0 : 1) == 0)
            {
                lock (this)
                {
                    if ((sentencesWordsCache == null ? 0 : 1) == 0)
                    {
                        var cache = new Dictionary<string, HashSet<string>>();
                        foreach (var current in Sentences)
                        {
                            // Splitting on single spaces means doubled spaces add an empty word,
                            // so "Open  file" gives {"Open", "", "file"}.
                            var words = current
                                .Split(' ')
                                .ToHashSet(StringComparer.OrdinalIgnoreCase);

                            cache[current] = words;
                        }
                        // The index is built once, so sentences added later do not appear in it.
                        sentencesWordsCache = cache;
                    }
                }
            }

            return sentencesWordsCache;
        }
    }

    public long Offset
    {
        get
        {
            return offset;
        }
        set
        {
            offset = value;
        }
    }

    public int Id
    {
        get
        {
            return id;
        }
        set
        {
            id = value;
        }
    }

    public override string ToString()
    {
        return string.Join(" <or> ", Sentences);
    }
}
