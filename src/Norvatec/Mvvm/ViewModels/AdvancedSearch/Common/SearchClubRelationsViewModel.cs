/*
 * Filters clubs to those whose relations satisfy every filter row, and returns the input unchanged
 * when there are no rows. Where is deferred, so matching uses the rows as they are when the result
 * is enumerated.
 */
using Norvatec.Framework.GameObjects;
using System.Collections.Generic;
using System.Linq;

namespace Norvatec.Mvvm.ViewModels.AdvancedSearch.Common
{
    internal class SearchClubRelationsViewModel<T> : BaseSearchRelationsViewModel, IViewModelFilter<T> where T : Framework.GameObjects.AbstractClub
    {
        public SearchClubRelationsViewModel() : base(belongsToPerson: false)
        {
        }

        public IEnumerable<T> Filter(IEnumerable<T> items)
        {
            if (!Items.Any())
            {
                return items;
            }

            items = items
                    .Where(club =>
                    {
                        // Clubs with no relation list are excluded rather than treated as
                        // matching.
                        var relations = ((AbstractClub)club)?.Relations;
                        return relations is not null && AllFiltersMatches(relations);
                    });

            return items;
        }
    }
}
