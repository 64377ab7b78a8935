using System.Collections.Generic;
using System.Collections.ObjectModel;
using Norvatec.Framework.Presets;

namespace Norvatec.Mvvm.ViewModels.Presets
{
    public abstract partial class PresetActionViewModel
    {
        private ObservableCollection<PresetActionTargetType> targetTypes;

        /// <summary>
        /// TargetIds as MapAction writes them (comma-separated, "3,7") read back into a list.
        /// Blank or non-numeric parts are skipped; no text gives an empty list.
        /// </summary>
        protected List<int> GetTargetIdsAsList()
        {
            var ids = new List<int>();

            if (string.IsNullOrWhiteSpace(TargetIds))
            {
                return ids;
            }

            foreach (var part in TargetIds.Split(','))
            {
                if (int.TryParse(part.Trim(), out var id))
                {
                    ids.Add(id);
                }
            }

            return ids;
        }
    }
}
