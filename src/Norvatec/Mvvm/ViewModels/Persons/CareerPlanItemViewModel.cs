/*
 * Edits one CareerPlan through bindable copies of its fields. The constructor fills the option
 * lists and calls LoadView, which copies the plan into the properties and clears change tracking.
 * SaveChanges passes each edited property back through ExecuteIfChangedInViewModel with a setter
 * on the plan, then clears tracking again. The referenced item is picked in a search dialog chosen
 * by ReferencedItemType. Its callback stores the picked object's Id as ReferencedItemAddress and
 * resolves ReferencedItemName from the plan's GameContext lists.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;
using Norvatec.Mvvm.Enums.Search;
using Norvatec.Mvvm.ViewModels.Search;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Norvatec.Mvvm.ViewModels.Persons
{
    // The texts (LanguageText); an alias here, since Localization alone names the namespace
    // Norvatec.Mvvm.Localization.
    using Localization = LanguageText;

    internal class CareerPlanItemViewModel : ViewModel
    {
        #region Construction

        public CareerPlanItemViewModel(CareerPlan careerPlan)
            : base(saveChangesProperties: true)
        {
            CareerPlan = careerPlan;

            // The option lists are written to their backing fields, not their properties, so
            // building them raises no change notification before LoadView runs.
            availableConditions = EnumHelper.GetValues<CareerPlanCondition>();
            availableScopes = EnumHelper.GetValues<CareerPlanScope>();
            availableJobs = EnumHelper.GetValues<JobType>(JobType.Free);
            availableObjectTypes = EnumHelper.GetValues<CareerPlanObjectType>();

            ChangeItemCommand = new RelayCommand(ChangeReferencedItem, true);

            // LoadView must come after CareerPlan is assigned, since it reads the plan's fields; a
            // null careerPlan makes that first read throw a NullReferenceException.
            LoadView();
        }

        #endregion

        #region Properties

        internal CareerPlan CareerPlan { get; }

        #endregion

        #region Commands

        public System.Windows.Input.ICommand ChangeItemCommand { get; private set; }

        #endregion

        #region View properties

        IEnumerable<CareerPlanCondition> availableConditions;
        public IEnumerable<CareerPlanCondition> AvailableConditions
        {
            get { return availableConditions; }
            set { this.RaiseAndSetIfChanged(ref availableConditions, value, nameof(AvailableConditions)); }
        }

        IEnumerable<CareerPlanScope> availableScopes;
        public IEnumerable<CareerPlanScope> AvailableScopes
        {
            get { return availableScopes; }
            set { this.RaiseAndSetIfChanged(ref availableScopes, value, nameof(AvailableScopes)); }
        }

        IEnumerable<JobType> availableJobs;
        public IEnumerable<JobType> AvailableJobs
        {
            get { return availableJobs; }
            set { this.RaiseAndSetIfChanged(ref availableJobs, value, nameof(AvailableJobs)); }
        }

        IEnumerable<CareerPlanObjectType> availableObjectTypes;
        public IEnumerable<CareerPlanObjectType> AvailableObjectTypes
        {
            get { return availableObjectTypes; }
            set { this.RaiseAndSetIfChanged(ref availableObjectTypes, value, nameof(AvailableObjectTypes)); }
        }

        CareerPlanCondition condition;
        public CareerPlanCondition Condition
        {
            get { return condition; }
            set { this.RaiseAndSetIfChanged(ref condition, value, nameof(Condition)); }
        }

        CareerPlanScope scope;
        public CareerPlanScope Scope
        {
            get { return scope; }
            set { this.RaiseAndSetIfChanged(ref scope, value, nameof(Scope)); }
        }

        JobType job;
        public JobType Job
        {
            get { return job; }
            set { this.RaiseAndSetIfChanged(ref job, value, nameof(Job)); }
        }

        CareerPlanObjectType objectType;
        /// <summary>
        /// The backing field is named objectType, but change tracking and SaveChanges use the
        /// property name ReferencedItemType.
        /// </summary>
        public CareerPlanObjectType ReferencedItemType
        {
            get { return objectType; }
            set { this.RaiseAndSetIfChanged(ref objectType, value, nameof(ReferencedItemType)); }
        }

        /// <summary>
        /// Set only through SetReferencedItemDetails, which keeps ReferencedItemName in step with
        /// this address.
        /// </summary>
        Address referencedItemAddress;
        public Address ReferencedItemAddress
        {
            get { return referencedItemAddress; }
            set { this.RaiseAndSetIfChanged(ref referencedItemAddress, value, nameof(ReferencedItemAddress)); }
        }

        string referencedItemName;
        /// <summary>
        /// Derived from the address for display only, so SaveChanges never writes it back to the
        /// plan.
        /// </summary>
        public string ReferencedItemName
        {
            get { return referencedItemName; }
            set { this.RaiseAndSetIfChanged(ref referencedItemName, value, nameof(ReferencedItemName)); }
        }

        #endregion

        #region Methods

        public void LoadView()
        {
            // ReferencedItemType has to be set before SetReferencedItemDetails, because the name
            // lookup picks its list by that type.
            Condition = CareerPlan.Condition;
            Scope = CareerPlan.Scope;
            Job = CareerPlan.Job;
            ReferencedItemType = CareerPlan.ObjectType;
            SetReferencedItemDetails(CareerPlan.ItemAddress);
            // Clears the marks left by the assignments above, so the loaded values do not count as
            // edits when SaveChanges runs.
            ResetChangedProperties();
        }

        public void SaveChanges()
        {
            // Each call names the property whose change decides whether the lambda writes the view
            // model value into the plan; ReferencedItemName has no entry.
            ExecuteIfChangedInViewModel(nameof(Condition), new System.Action(() => CareerPlan.Condition = Condition));
            ExecuteIfChangedInViewModel(nameof(Job), new System.Action(() => CareerPlan.Job = Job));
            ExecuteIfChangedInViewModel(nameof(Scope), new System.Action(() => CareerPlan.Scope = Scope));
            ExecuteIfChangedInViewModel(nameof(ReferencedItemType), new System.Action(() => CareerPlan.ObjectType = ReferencedItemType));
            ExecuteIfChangedInViewModel(nameof(ReferencedItemAddress), new System.Action(() => CareerPlan.ItemAddress = ReferencedItemAddress));
            // Resets tracking so a second SaveChanges without new edits has nothing marked to
            // apply.
            ResetChangedProperties();
        }

        /// <summary>
        /// Compares the two plans by MemoryAddress; it returns false when either side or its plan
        /// is null, even when both are null.
        /// </summary>
        internal bool IsSameCareerPlan(CareerPlanItemViewModel viewModel)
        {
            if (viewModel?.CareerPlan != null && CareerPlan != null)
                return viewModel.CareerPlan.MemoryAddress == CareerPlan.MemoryAddress;

            return false;
        }

        /// <summary>
        /// Searches the GameContext list that matches itemType for an entry whose MemoryAddress
        /// equals itemAddress. A null or invalid address, a type outside the four handled, or no
        /// match all yield an empty string, never null.
        /// </summary>
        string GetNameForItem(CareerPlanObjectType itemType, Address itemAddress)
        {
            string itemName = null;

            if (itemAddress != null && itemAddress.IsValidPointer())
            {
                if (itemType == CareerPlanObjectType.Competition)
                {
                    var competition = CareerPlan.GameContext.Competitions.FirstOrDefault(x => x.MemoryAddress == itemAddress);
                    itemName = competition?.Name;
                }
                else if (itemType == CareerPlanObjectType.Nation)
                {
                    var nation = CareerPlan.GameContext.Nations.FirstOrDefault(x => x.MemoryAddress == itemAddress);
                    itemName = nation?.Name;
                }
                else if (itemType == CareerPlanObjectType.Continent)
                {
                    var continent = CareerPlan.GameContext.Continents.FirstOrDefault(x => x.MemoryAddress == itemAddress);
                    itemName = continent?.Name;
                }
                else if (itemType == CareerPlanObjectType.Club)
                {
                    // Unlike the other three lookups, this one uses ?. on Clubs, so a null club
                    // list also gives an empty name.
                    var club = CareerPlan.GameContext.Clubs?.FirstOrDefault(x => x.MemoryAddress == itemAddress);
                    itemName = club?.Name;
                }
            }

            return itemName ?? string.Empty;
        }

        void ChangeReferencedItem()
        {
            // Types without a search mapping return null here, and the command then does nothing.
            SearchItemsViewModel searchoViewModel = GetSearchViewModelForReferencedItemType();

            if (searchoViewModel != null)
                ServiceLocator.DialogService.ShowSearchItemsDialog(searchoViewModel, ChangeReferencedItem_Completed, null);
        }

        /// <summary>
        /// A null result leaves the current reference as it is. Otherwise the object is tested as
        /// Nation, League, Continent and Club in that order. The first match has its Id cast to
        /// Address and stored, and an object of any other type changes nothing.
        /// </summary>
        void ChangeReferencedItem_Completed(SearchItemResultViewModel item)
        {
            if (item == null)
                return;

            // The name is then looked up using the current ReferencedItemType, not the type of the
            // object found here. A nation picked while the type is Club is matched against Clubs
            // and gets an empty name.
            var nation = (item.Object as Nation);
            if (nation != null)
            {
                SetReferencedItemDetails((Address)nation.Id);
                return;
            }

            var league = (item.Object as League);
            if (league != null)
            {
                SetReferencedItemDetails((Address)league.Id);
                return;
            }

            var continent = (item.Object as Continent);
            if (continent != null)
            {
                SetReferencedItemDetails((Address)continent.Id);
                return;
            }

            var club = (item.Object as Club);
            if (club != null)
            {
                SetReferencedItemDetails((Address)club.Id);
                return;
            }
        }

        /// <summary>
        /// Maps ReferencedItemType to a search over the plan's GameContext with localized texts.
        /// Nation, Continent and Club have separate title and message keys, while Competition uses
        /// one key for both. Any other type returns null.
        /// </summary>
        SearchItemsViewModel GetSearchViewModelForReferencedItemType()
        {
            if (ReferencedItemType == CareerPlanObjectType.Competition)
            {
                // CareerPlan?.GameContext passes null to the search when no plan is set, instead
                // of throwing here.
                return new SearchItemsViewModel(CareerPlan?.GameContext, SearchItemType.Competition)
                {
                    Title = Localization.GetText("/MainWindow/SearchScreen/SearchDivisionTitleMessage/@Name"),
                    Description = Localization.GetText("/MainWindow/SearchScreen/SearchDivisionTitleMessage/@Name"),
                };
            }
            else if (ReferencedItemType == CareerPlanObjectType.Nation)
            {
                return new SearchItemsViewModel(CareerPlan?.GameContext, SearchItemType.Nations)
                {
                    Title = Localization.GetText("/MainWindow/SearchMessages/Nation/Title/@Name"),
                    Description = Localization.GetText("/MainWindow/SearchMessages/Nation/Message/@Name"),
                };
            }
            else if (ReferencedItemType == CareerPlanObjectType.Continent)
            {
                return new SearchItemsViewModel(CareerPlan?.GameContext, SearchItemType.Continents)
                {
                    Title = Localization.GetText("/MainWindow/SearchMessages/Continent/Title/@Name"),
                    Description = Localization.GetText("/MainWindow/SearchMessages/Continent/Message/@Name"),
                };
            }
            else if (ReferencedItemType == CareerPlanObjectType.Club)
            {
                return new SearchItemsViewModel(CareerPlan?.GameContext, SearchItemType.Clubs)
                {
                    Title = Localization.GetText("/MainWindow/SearchMessages/Club/Title/@Name"),
                    Description = Localization.GetText("/MainWindow/SearchMessages/Club/Message/@Name"),
                };
            }

            return null;
        }

        /// <summary>
        /// The name reflects ReferencedItemType at the time of the call; changing the type
        /// afterwards does not refresh it until the next call.
        /// </summary>
        void SetReferencedItemDetails(Address itemAddress)
        {
            ReferencedItemAddress = itemAddress;
            ReferencedItemName = GetNameForItem(ReferencedItemType, itemAddress);
        }
        #endregion
    }
}
