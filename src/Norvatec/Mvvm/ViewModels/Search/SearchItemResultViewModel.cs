/*
 * Wraps one search hit as a game address plus the found object, so a result list can show it.
 */
using Norvatec.Framework.IO;
using System;
using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Search
{
    internal class SearchItemResultViewModel : ViewModel
    {
        public SearchItemResultViewModel()
        {
        }

        public SearchItemResultViewModel(Address address, object obj)
        {
            ItemAddress = address;
            Object = obj;
        }

        public Address ItemAddress { get; private set; }

        public object Object { get; private set; }

        public string ObjectName
        {
            // A null object, as in the blank first row a search can add, shows as "-" instead of
            // throwing.
            get { return Object == null ? "-" : Object.ToString(); }
        }
    }
}
