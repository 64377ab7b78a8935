/*
 * Stores column settings in an older layout: for each settings key, plain lists of column names,
 * writable column names and sort columns.
 */
using Newtonsoft.Json;
using System.Collections.Generic;


namespace Norvatec.Framework.Settings;

public class ColumnsSettingsCollectionLegacy
{
    public List<ColumnsSettingsLegacy> Items { get; set; }

    public class ColumnsSettingsLegacy
    {
        public string SettingsKey { get; set; }
        public List<string> Columns { get; set; }
        public List<string> WritableColumns { get; set; }
        public List<SortColumn> Sort { get; set; }
    }
}
