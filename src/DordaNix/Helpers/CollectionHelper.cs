using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DordaNix.Helpers
{
    internal static class CollectionHelper
    {
        public static ObservableCollection<T> ToObservableCollection<T>(IEnumerable<T> items) => new ObservableCollection<T>(items);
    }
}
