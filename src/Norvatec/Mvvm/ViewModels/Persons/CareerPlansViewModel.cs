/*
 * Shows a person's career plans as a list of item view models and lets the user add or remove
 * plans. LoadView rebuilds Items from person.CareerPlans and tries to keep the current selection.
 * SaveViewChanges asks each item to save itself. Adding clones an existing plan into the person's
 * plan vector and wraps the returned address. Removing deletes the selected plan from the vector
 * and then reloads the list.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;
using Norvatec.Mvvm;
using Norvatec.Mvvm.Interfaces;

namespace Norvatec.Mvvm.ViewModels.Persons
{
    internal class CareerPlansViewModel : ViewModel, IGenericView, ISavableView
    {
        private ObservableCollection<CareerPlanItemViewModel> items;
        private CareerPlanItemViewModel selectedItem;
        private readonly Person person;

        #region Construtores
        public CareerPlansViewModel(Person person) : base(false)
        {
            this.person = person;

            // Despite their names, these commands add and remove career plans.
            IncreaseAttributesCommand = new RelayCommand(AddNewItem, true);
            DecreaseAttributesCommand = new RelayCommand(RemoveSelectedItem, true);
        }
        #endregion

        #region Comandos
        public ICommand IncreaseAttributesCommand
        {
            get;
            protected set;
        }

        public ICommand DecreaseAttributesCommand
        {
            get;
            protected set;
        }
        #endregion

        #region Propriedades
        public ObservableCollection<CareerPlanItemViewModel> Items
        {
            get { return items; }
            set { this.RaiseAndSetIfChanged(ref items, value); }
        }

        public CareerPlanItemViewModel SelectedItem
        {
            get { return selectedItem; }
            set { this.RaiseAndSetIfChanged(ref selectedItem, value); }
        }
        #endregion

        #region Métodos públicos
        public void LoadView()
        {
            // When this is null, Items and SelectedItem are left as they were.
            var tempCareerPlans = person.CareerPlans;

            if (tempCareerPlans != null)
            {
               var temp = SelectedItem;
               // Every load creates new item instances, so the old selection cannot be found by
               // reference.
               Items = new ObservableCollection<CareerPlanItemViewModel>(tempCareerPlans.Select(p => new CareerPlanItemViewModel(p)));
               SelectedItem = KeepPreviousSelectionOrSelectFirstItem(temp);
            }
        }

        public string SaveViewChanges()
        {
            // Requires LoadView to have set Items first.
            foreach (var item in Items)
            {
                item.SaveChanges();
            }

            return string.Empty;
        }

        private CareerPlanItemViewModel KeepPreviousSelectionOrSelectFirstItem(CareerPlanItemViewModel previousSelection)
        {
            if (previousSelection != null)
            {
                // Matches by IsSameCareerPlan; if nothing matches or there was no selection, it
                // falls back to the first item, or to null for an empty list.
                var matchingPreviousSelection = Items.FirstOrDefault(x => previousSelection.IsSameCareerPlan(x));

                if (matchingPreviousSelection != null)
                {
                    return matchingPreviousSelection;
                }
            }

            return Items.FirstOrDefault();
        }
        #endregion

        #region Métodos privados
        private void AddNewItem(object obj)
        {
            // A NullAIVector is rejected at the start, with a message to the user.
            if (person.CareerPlans is NullAIVector<CareerPlan>)
            {
                MessageBoxWrapper.ShowMessageBox(
                    Lang.GetLang("AddNewRequiresAtLeastOneExistent", "FMRTE cannot add a new career plan if the player doesn't have at least one already.", true));
                return;
            }

            var careerPlansList = person.CareerPlans;
            CareerPlan objectToClone = GetObjectToClone(careerPlansList);

            if (objectToClone != null)
            {
                // Add returns the address of the new entry; a zero or invalid address is treated
                // as a failed allocation.
                Address address = careerPlansList.Add(objectToClone);

                if (address == Address.Zero || !address.IsValidPointer())
                {
                    MessageBoxWrapper.ShowOperationFailedMessage();
                    FrameworkLog.Log.Debug("Unable to add Career Plan, failed to allocate memory");
                    return;
                }

                // The new plan is added to Items directly instead of reloading the list, so the
                // current selection stays.
                var newObject = new CareerPlan(address, person.GameContext);
                Items.Add(new CareerPlanItemViewModel(newObject));
            }
            else
            {
                MessageBoxWrapper.ShowOperationFailedMessage();
                FrameworkLog.Log.Debug("Unable to add Career Plan");
            }
        }

        private CareerPlan GetObjectToClone(AIVector<CareerPlan> careerPlansList)
        {
            // Prefers the person's own first plan. If there is none, it takes the first plan of
            // the first player in the game context that has any, and returns null when no player
            // has one.
            var careerPlan = careerPlansList.FirstOrDefault();
            if (careerPlan == null)
            {
                var tempPlayers = person.GameContext.Players.FirstOrDefault(x => x.CareerPlans.Any());
                careerPlan = tempPlayers?.CareerPlans.FirstOrDefault();
            }
            return careerPlan;
        }

        private void RemoveSelectedItem()
        {
            int previousIndex = -1;

            var tempItem = SelectedItem;
            if (tempItem != null)
            {
                // The plan is removed from the game's vector first, then the item is removed from
                // Items, and LoadView rebuilds the list from the vector afterwards.
                person.CareerPlans.Remove(tempItem?.CareerPlan);
                SelectedItem = null;
                Items.Remove(tempItem);
            }

            LoadView();

            SelectedItem = previousIndex >= 0 ? Items[previousIndex] : null;
        }
        #endregion
    }
}
