/*
 * Holds one language's translations keyed by file offset, lets a loader give each one a numeric
 * id, and answers lookups by id, by exact sentence or by a word sequence. A base language set
 * through SetBaseLanguage widens every lookup: id lookups fall back to it, and searches append its
 * results after this file's own.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Framework.IO.Ltc;

public class FMTranslationFile
{
    private Dictionary<int, Translation> translationsCache;
    private FMTranslationFile baseLanguage;
    private readonly string language;

    public FMTranslationFile(string language)
    {
        TranslationsByOffset = new Dictionary<long, Translation>();
        IdToOffset = new Dictionary<int, long>();
        this.language = language;
    }

    public string Language
    {
        get
        {
            return language;
        }
    }

    public IEnumerable<Translation> Translations
    {
        get
        {
            return Enumerable.ToList(TranslationsByOffset.Values);
        }
    }

    private Dictionary<long, Translation> TranslationsByOffset { get; set; }

    public int TotalTranslations { get; set; }

    public Dictionary<int, long> IdToOffset { get; set; }

    public void AddTranslation(Translation translation)
    {
        // Offsets are the keys, so adding two translations with the same Offset throws.
        TranslationsByOffset.Add(translation.Offset, translation);
    }

    public void SetTranslationId(long offset, int id)
    {
        // Throws if no translation was added at this offset, so translations must be added before
        // their ids are set.
        TranslationsByOffset[offset].Id = id;
    }

    public Translation GetTranslationById(int id)
    {
        // The id cache is built on the first lookup only. Translations and ids must be complete by
        // then, and two translations sharing an Id make ToDictionary throw.
        if (translationsCache == null)
        {
            translationsCache = Enumerable.ToDictionary(Translations, translation => translation.Id, translation => translation);
        }

        // This file's own translation wins; the base language is asked only for an id it lacks.
        Translation found;
        if (translationsCache.TryGetValue(id, out found))
            return found;

        if (baseLanguage != null)
        {
            var translationById = baseLanguage.GetTranslationById(id);
            if (translationById != null)
                return translationById;
        }
        return null;
    }

    public IEnumerable<Translation> SearchExactMatch(string value)
    {
        // Contains uses each set's own comparer, which Translation's constructor makes
        // case-insensitive.
        List<Translation> translations = Enumerable.Where(Translations, translation => translation.Sentences.Contains(value)).ToList();
        if (baseLanguage != null)
        {
            var enumerable = baseLanguage.SearchExactMatch(value);
            translations.AddRange(enumerable);
        }

        return translations;
    }

    public IEnumerable<Translation> TranslationsThatContainsAllWords(string value)
    {
        // Regex.Escape turns each space into "\ ", and that becomes a gap allowing whitespace and
        // bracketed tokens. For "open file" the pattern matches "Open [b]file", but the words must
        // appear in this order.
        string regexValue = Regex.Escape(value).Replace("\\ ", "\\s*(\\[\\S*])*\\s*");
        regexValue = "(?i)\\b(?:" + regexValue + ")";
        List<Translation> translations = Enumerable.Where(Translations, translation => Enumerable.Any(translation.Sentences, sentence => Regex.IsMatch(sentence, regexValue, RegexOptions.IgnoreCase))).ToList();
        if (baseLanguage != null)
        {
            var enumerable = baseLanguage.TranslationsThatContainsAllWords(value);
            translations.AddRange(enumerable);
        }

        return translations;
    }

    internal void SetBaseLanguage(FMTranslationFile language)
    {
        baseLanguage = language;
    }
}
