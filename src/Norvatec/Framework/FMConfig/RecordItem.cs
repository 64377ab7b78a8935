/*
 * Holds one from/to path mapping and classifies it as a person picture when its to path contains
 * graphics/pictures/person, ignoring case.
 */
using System.IO;

namespace Norvatec.Framework.FMConfig;

public class RecordItem
{
        private readonly string _from;
    private readonly string _normalizedFrom;
    private readonly string _to;
    private readonly RecordItemType _recordItemType;
    private readonly int _itemId;

    public RecordItem(string from, string to)
    {
        _from = from;
        _recordItemType = RecordItemType.Unknown;

        // Only forward slashes match here; otherwise the type stays Unknown and ItemId stays 0.
        if (to.Contains("graphics/pictures/person", StringComparison.OrdinalIgnoreCase))
        {
            _recordItemType = RecordItemType.PersonPicture;
            _itemId = ConvertNumbers.TryToInt32(to);
        }

        _to = to;
        // Both separator styles become the platform's own, so a\b/c.png uses one separator
        // throughout.
        _normalizedFrom =
            _from.Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);
    }

    public string From => _from;
    public string NormalizedFrom => _normalizedFrom;
    public string To => _to;
    public RecordItemType RecordItemType => _recordItemType;
    public int ItemId => _itemId;
}
