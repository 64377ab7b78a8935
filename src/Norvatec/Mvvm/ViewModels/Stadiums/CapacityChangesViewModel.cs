/*
 * Lists a stadium's capacity changes for editing. LoadView wraps each entry of
 * stadium.CapacityChanges in a CapacityChangeItemViewModel, and SaveViewChanges asks every wrapped
 * item to save itself. Changes stays empty until LoadView runs, so a save made before then does
 * nothing.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.Interfaces;
using System.Collections.ObjectModel;
using System.Linq;

namespace Norvatec.Mvvm.ViewModels.Stadiums
{
    public class CapacityChangesViewModel : ViewModel, IGenericView, ISavableView
    {
        private readonly Stadium stadium;

        internal CapacityChangesViewModel(Stadium stadium)
        {
            this.stadium = stadium;
            // Starts as an empty collection rather than null, so SaveViewChanges can loop over it
            // safely before any load.
            changes = new ObservableCollection<CapacityChangeItemViewModel>();
        }

        private ObservableCollection<CapacityChangeItemViewModel> changes;
        public ObservableCollection<CapacityChangeItemViewModel> Changes { get => changes; private set => RaiseAndSetIfChanged(ref changes, value); }

        public void LoadView()
        {
            var changesList = stadium.CapacityChanges.Select(x => new CapacityChangeItemViewModel(x)).ToList();
            // The collection is swapped as a whole through the setter, so a reload raises one
            // Changes notification instead of one per added item.
            Changes = new ObservableCollection<CapacityChangeItemViewModel>(changesList);
        }

        public string SaveViewChanges()
        {
            foreach (var change in Changes)
            {
                change.SaveViewChanges();
            }

            return string.Empty;
        }
    }
}
