/*
 * Groups the prize money rows of a stage into a list of item view models, loading and saving them
 * all together.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace Norvatec.Mvvm.ViewModels.Competitions
{
    internal class PrizeMoneyViewModel : ViewModel, IGenericView, ISavableView
    {
        private IEnumerable<PrizeMoneyItemViewModel> items;

        public PrizeMoneyViewModel(IEnumerable<CompetitionStagePrizeMoneyItem> prizeMoneyItems)
        {
            // ToList builds the wrapper objects once; a deferred Select would create fresh
            // wrappers on each enumeration, so edits made in the view would be lost before saving.
            items = prizeMoneyItems.Select(p => new PrizeMoneyItemViewModel(p)).ToList();
        }

        public IEnumerable<PrizeMoneyItemViewModel> Items
        {
            get { return items; }
            set { this.RaiseAndSetIfChanged(ref items, value); }
        }

        public void LoadView()
        {
            foreach (PrizeMoneyItemViewModel item in items)
                item.LoadView();
        }
        /// <summary>
        /// Item results are ignored; the caller gets one localized save message for the whole list.
        /// </summary>
        public string SaveViewChanges()
        {
            foreach (PrizeMoneyItemViewModel item in items)
                item.SaveViewChanges();

            return LanguageText.GetText("/MainWindow/Attributes/League/SaveMessage/@Name");
        }
    }
}
