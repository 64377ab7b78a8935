/*
 * Holds one saved grid layout: its lookup key, its visible and writable column names, and its sort
 * order.
 */
using System.Collections.Generic;

namespace Norvatec.Framework.Settings
{
    public class ColumnsSettings
    {
        public string SettingsKey { get; set; }
        public List<string> Columns { get; set; }
        public List<string> WritableColumns { get; set; }
        public List<SortColumn> Sort { get; set; }
    }
}
