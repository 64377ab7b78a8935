/*
 * Filters people to those whose relations satisfy every filter row, and returns the input
 * unchanged when there are no rows. Where is deferred, so matching uses the rows as they are when
 * the result is enumerated.
 */
using Norvatec.Framework.GameObjects;
using System.Collections.Generic;
using System.Linq;

namespace Norvatec.Mvvm.ViewModels.AdvancedSearch.Common
{
    internal class SearchPersonRelationsViewModel<T> : BaseSearchRelationsViewModel, IViewModelFilter<T> where T : Framework.GameObjects.Person
    {
        public SearchPersonRelationsViewModel() : base(belongsToPerson: true)
        {
        }

        public IEnumerable<T> Filter(IEnumerable<T> items)
        {
            if (!Items.Any())
            {
                return items;
            }

            items = items
                    .Where(person =>
                    {
                        // A person with no Information or no Relations is excluded.
                        var relations = person.Information?.Relations;
                        return relations is not null && AllFiltersMatches(relations);
                    });

            return items;
        }
    }
}
