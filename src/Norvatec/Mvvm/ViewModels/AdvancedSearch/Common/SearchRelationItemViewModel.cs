/*
 * A view model for one row of an advanced relation search. It filters relations by type, by target
 * object, by value range, by formation period and by competition registration type. Assigning
 * SelectedType asks RelationsFactory for a dummy relation of that type. That relation sets
 * ObjectType and the Show flags, and a change of object type clears the chosen target. The target
 * is picked in a search dialog and kept as a memory address plus a display name and id. When the
 * game context is replaced, the stored id is turned back into an address. Matches then tests a
 * Relation against only the filters whose Show flag is set.
 */
using Norvatec.Mvvm.ContractResolver;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.Relations;
using Norvatec.Framework.GameObjects.Relations.Enums;
using Norvatec.Framework.IO;
using Norvatec.Mvvm.Enums.Search;
using Norvatec.Mvvm.ViewModels.Search;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using AsyncAwaitBestPractices.MVVM;
using Norvatec.Mvvm.ViewModels.AdvancedSearch.Enums;

namespace Norvatec.Mvvm.ViewModels.AdvancedSearch.Common
{
	internal class SearchRelationItemViewModel : ViewModel
	{
		/// <summary>
		/// Replaced by UpdateDataFromGameContext. The lookups below read people, nations, clubs and
		/// teams from it, and the search dialog is opened with it.
		/// </summary>
		private GameContext? gameContext;

		private IEnumerable<RelationType> relationTypes;
		private RelationType selectedType;

		private RelationObjectType objectType;
		private string objectName;

		private RangeValues value;

		/// <summary>
		/// Address of the chosen target object. Address.Undefined means no target is set, which
		/// turns the object check in Matches off. ObjectId is kept beside it so the address can be
		/// rebuilt from a new context.
		/// </summary>
		private Address objectToFindAddress;

		private bool showValue;
		private bool showObjectName;
		private bool showCompetitionRegistrationTypes;
		private bool showFormedAtPeriods;

		private IEnumerable<SearchRelationFormedAtPeriod> formedAtPeriods;
		private SearchRelationFormedAtPeriod selectedFormedAtPeriod;

		private IEnumerable<SearchRelationCompetitionRegistrationType> competitionRegistrationTypes;
		private SearchRelationCompetitionRegistrationType selectedCompetitionRegistrationType;

		/// <summary>
		/// The option lists are filled before SelectedType is assigned, because that setter runs
		/// SetNewRelation, which sets ObjectType and the Show flags. The final ClearTargetObject is
		/// still needed. If the first type's object type equals the default ObjectType,
		/// SetNewRelation sees no change and clears nothing, leaving ObjectName null.
		/// </summary>
		public SearchRelationItemViewModel(GameContext? gameContext, bool relationBelongsToPerson) : base(false)
		{
			this.gameContext = gameContext;

			this.RelationBelongsToPerson = relationBelongsToPerson;

			if (relationBelongsToPerson)
			{
				// Person-owned relations get the values EnumHelper returns with the two rival
				// types passed as exclusions. Other owners get only the fixed four types below.
				this.RelationTypes = EnumHelper.GetValuesExcept(RelationType.RivalClub, RelationType.RivalNation);
			}
			else
			{
				this.RelationTypes = new List<RelationType>
				{
					RelationType.RivalClub,
					RelationType.RivalNation,
					RelationType.LikesPerson,
					RelationType.DeslikesPerson
				};
			}

			// No exclusions are passed here. The result is ordered by each value cast to sbyte, so
			// the list follows the enum's numeric order.
			List<SearchRelationFormedAtPeriod> formedAtPeriodsList = EnumHelper.GetValuesExcept<SearchRelationFormedAtPeriod>();

			this.FormedAtPeriods = Enumerable.ToList(formedAtPeriodsList.OrderBy(x => (sbyte)x));

			List<SearchRelationCompetitionRegistrationType> competitionRegistrationTypesList = EnumHelper.GetValuesExcept<SearchRelationCompetitionRegistrationType>();

			this.CompetitionRegistrationTypes = competitionRegistrationTypesList.OrderBy(x => (sbyte)x).ToList();

			this.ChangeObjectCommand = new RelayCommand(this.ChangeObject, true);
			// If RelationTypes is empty, this assigns default(RelationType). The setter still runs
			// SetNewRelation for it.
			this.SelectedType = this.RelationTypes.FirstOrDefault();
			// Matches treats these bounds as inclusive. With 0 to 100, a level of 100 passes and
			// 101 fails.
			this.Value = new RangeValues(0d, 100d);
			this.ClearTargetObject();
		}

		public ICommand ChangeObjectCommand { get; private set; }

		public RelationObjectType ObjectType
		{
			get => this.objectType;
			set => this.RaiseAndSetIfChanged(ref this.objectType, value);
		}

		public IEnumerable<RelationType> RelationTypes
		{
			get => this.relationTypes;
			protected set => this.RaiseAndSetIfChanged(ref this.relationTypes, value);
		}

		public RelationType SelectedType
		{
			get => this.selectedType;
			set
			{
				// SetNewRelation runs on every assignment, even when the value is unchanged. The
				// Show flags are recomputed each time, but the target is cleared only if the
				// object type differs.
				this.RaiseAndSetIfChanged(ref this.selectedType, value);
				this.SetNewRelation(value);
			}
		}

		public RangeValues Value
		{
			get => this.value;
			set => this.RaiseAndSetIfChanged(ref this.value, value);
		}

		public IEnumerable<SearchRelationFormedAtPeriod> FormedAtPeriods
		{
			get => this.formedAtPeriods;
			protected set => this.RaiseAndSetIfChanged(ref this.formedAtPeriods, value);
		}

		public SearchRelationFormedAtPeriod SelectedFormedAtPeriod
		{
			get => this.selectedFormedAtPeriod;
			set => this.RaiseAndSetIfChanged(ref this.selectedFormedAtPeriod, value);
		}

		public IEnumerable<SearchRelationCompetitionRegistrationType> CompetitionRegistrationTypes
		{
			get => this.competitionRegistrationTypes;
			protected set => this.RaiseAndSetIfChanged(ref this.competitionRegistrationTypes, value);
		}

		public SearchRelationCompetitionRegistrationType SelectedCompetitionRegistrationType
		{
			get => this.selectedCompetitionRegistrationType;
			set => this.RaiseAndSetIfChanged(ref this.selectedCompetitionRegistrationType, value);
		}

		public bool ShowValue
		{
			get => this.showValue;
			set => this.RaiseAndSetIfChanged(ref this.showValue, value);
		}

		public string ObjectName
		{
			get => this.objectName;
			protected set => this.RaiseAndSetIfChanged(ref this.objectName, value);
		}

		/// <summary>
		/// A plain property with no change notification. It is the value
		/// TryToKeepPreviousObjectSelection uses to find the target again, and its meaning depends
		/// on ObjectType: a container id for NationalTeamContainer, and a club id for Club and
		/// Team.
		/// </summary>
		public int? ObjectId { get; set; }

		public bool RelationBelongsToPerson { get; set; }

		public bool ShowObjectName
		{
			get => this.showObjectName;
			set => this.RaiseAndSetIfChanged(ref this.showObjectName, value);
		}

		public bool ShowFormedAtPeriods
		{
			get => this.showFormedAtPeriods;
			set => this.RaiseAndSetIfChanged(ref this.showFormedAtPeriods, value);
		}

		public bool ShowCompetitionRegistrationTypes
		{
			get => this.showCompetitionRegistrationTypes;
			set => this.RaiseAndSetIfChanged(ref this.showCompetitionRegistrationTypes, value);
		}

		/// <summary>
		/// Each check applies only while its Show flag is set. A relation that lacks the matching
		/// subtype is not rejected by that check, so with a target chosen, a relation that is not a
		/// RelationWithObject still passes.
		/// </summary>
		internal bool Matches(Relation relation)
		{
			if (relation.Type != this.SelectedType)
				return false;

			if (this.ShowObjectName && this.objectToFindAddress != Address.Undefined)
			{
                if (relation is RelationWithObject relationWithObject && relationWithObject.ObjectAddress != this.objectToFindAddress)
                {
                    return false;
                }
            }

			// A relation that is both a RelationWithValue and a RelationWithValues must be within
			// range under both checks.
			if (this.ShowValue)
			{
				if (relation is RelationWithValue relationWithValue)
				{
					if (relationWithValue.Level > this.Value.Higher || relationWithValue.Level < this.Value.Lower)
						return false;
				}

				if (relation is RelationWithValues relationWithValues)
				{
					if (relationWithValues.Level < this.Value.Lower || relationWithValues.Level > this.Value.Higher)
						return false;
				}
			}

			// Any disables the period check. The two enums are compared by their byte values, so
			// each SearchRelationFormedAtPeriod value must have the same number as the relation's
			// Period value.
			if (this.ShowFormedAtPeriods && this.SelectedFormedAtPeriod != SearchRelationFormedAtPeriod.Any && relation is RelationFormedInPeriod formedInPeriodRelation && (byte)formedInPeriodRelation.Period != (byte)this.SelectedFormedAtPeriod)
			{
				return false;
			}

			// Same byte comparison as above, between the search registration type and the
			// relation's RegistrationType.
			if (this.ShowCompetitionRegistrationTypes && this.SelectedCompetitionRegistrationType != SearchRelationCompetitionRegistrationType.Any && relation is RelationWithRegistrationType relationWithRegistrationType && (byte)relationWithRegistrationType.RegistrationType != (byte)this.SelectedCompetitionRegistrationType)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// A null context is stored but the selection is left as it was. It is rebuilt from
		/// ObjectId only when a context is present.
		/// </summary>
		internal void UpdateDataFromGameContext(GameContext? gameContext)
		{
			this.gameContext = gameContext;

			if (this.gameContext is not null)
				this.TryToKeepPreviousObjectSelection();
		}

        /// <summary>
        /// RelationTypes is left out of JSON because the constructor rebuilds it from
        /// relationBelongsToPerson.
        /// </summary>
        protected override PropertyIgnoreSerializerContractResolver GetJsonContractResolver()
		{
			PropertyIgnoreSerializerContractResolver contractResolver = base.GetJsonContractResolver();

			contractResolver.IgnorePropertyByName(nameof(this.RelationTypes), nameof(this.HasChangedProperties));

			return contractResolver;
		}

		/// <summary>
		/// Addresses at or below Address.Zero give an empty name and a null id. Club and Team share
		/// one lookup: it first tries a club at the address, then a team, and reports the team's
		/// club.
		/// </summary>
		private (string name, int? id) GetObjectNameAndIdByAddress(Address objectAddress)
		{
			if(objectAddress <= Address.Zero)
			{
                return new(string.Empty, default);
            }

			switch (this.ObjectType)
			{
				case RelationObjectType.Person:
					return GetPersonNameAndIdByAddress(objectAddress);

				case RelationObjectType.Country:
					return GetCountryNameAndIdByAddress(objectAddress);

				case RelationObjectType.NationalTeamContainer:
					return GetCountryNameAndIdByNationalTeamContainerAddress(objectAddress);

				case RelationObjectType.Club:
				case RelationObjectType.Team:
					return GetClubNameAndIdByAddress(objectAddress);

				default:
					return new(string.Empty, default);
			}
		}

		/// <summary>
		/// Uses GetPerson on the context directly, not through the null-conditional access the
		/// other lookups use.
		/// </summary>
		private (string name, int? id) GetPersonNameAndIdByAddress(Address objectAddress)
		{
			Person? person = this.gameContext.GetPerson(objectAddress);

			if (person is not null)
				return new(person.DisplayedName, person.Id);

			return new(string.Empty, default);
		}

		private (string name, int? id) GetCountryNameAndIdByAddress(Address objectAddress)
		{
			Nation? nation = this.gameContext?.Nations.FirstOrDefault(p => p.MemoryAddress == objectAddress);

			if (nation is not null)
				return new(nation.Name, nation.Id);

			return new(string.Empty, default);
		}

		private (string name, int? id) GetCountryNameAndIdByNationalTeamContainerAddress(Address objectAddress)
		{
			Nation? nation = this.gameContext?.Nations.FirstOrDefault(p => p.NationalTeamContainer.MemoryAddress == objectAddress);

			// Returns the container's id, not the nation's, so the id goes back through
			// GetNationalTeamContainerDetailsById.
			if (nation is not null)
				return new(nation.Name, nation.NationalTeamContainer.Id);

			return new(string.Empty, default);
		}

		private (string name, int? id) GetClubNameAndIdByAddress(Address objectAddress)
		{
			Club? club = this.gameContext?.Clubs.FirstOrDefault(p => p.MemoryAddress == objectAddress);

			if (club is not null)
				return new(club.ShortName, club.Id);

			// Fallback for team addresses: it returns the owning club's short name and id, the id
			// that GetTeamDetailsById expects.
			Team? team = this.gameContext?.Teams.ReadFromMemoryByAddress(objectAddress);

			if (team is not null)
				return new(team.Club?.ShortName, team.Club?.Id);

			return new(string.Empty, default);
		}

		/// <summary>
		/// The reverse of GetObjectNameAndIdByAddress: it turns a stored id into a name, an id and
		/// a current address. An id of zero or less, or an unknown object type, gives an empty
		/// name, a null id and Address.Undefined.
		/// </summary>
		private (string name, int? id, Address address) GetObjectDetailsById(int objectId)
		{
			if (objectId <= 0)
			{
				return new(string.Empty, default, Address.Undefined);
			}

			switch (this.ObjectType)
			{
				case RelationObjectType.Person:
					return GetPersonDetailsById(objectId);

				case RelationObjectType.Country:
					return GetCountryDetailsById(objectId);

				case RelationObjectType.NationalTeamContainer:
					return GetNationalTeamContainerDetailsById(objectId);

				case RelationObjectType.Club:
					return GetClubDetailsById(objectId);

				case RelationObjectType.Team:
					return GetTeamDetailsById(objectId);

				default:
					return new(string.Empty, default, Address.Undefined);
			}
		}

		private (string name, int? id, Address address) GetPersonDetailsById(int objectId)
		{
			// Players are tried before staff, so an id found in both resolves to the player.
			Player? player = this.gameContext?.Players.ReadFromMemoryById(objectId);

			if (player is not null)
				return new(player.DisplayedName, player.Id, player.PersonMemoryAddress);

			Staff? staff = this.gameContext?.Staff.ReadFromMemoryById(objectId);

			if (staff is not null)
				return new(staff.DisplayedName, staff.Id, staff.PersonMemoryAddress);

			return new(string.Empty, default, Address.Undefined);
		}

		private (string name, int? id, Address address) GetNationalTeamContainerDetailsById(int objectId)
		{
			NationalTeamContainer? nationalTeamContainer = this.gameContext?.NationalTeamContainers.ReadFromMemoryById(objectId);

			if (nationalTeamContainer is not null)
				return new(nationalTeamContainer?.Nation?.Name, nationalTeamContainer.Id, nationalTeamContainer.MemoryAddress);

			return new(string.Empty, default, Address.Undefined);
		}

		private (string name, int? id, Address address) GetCountryDetailsById(int objectId)
		{
			Nation? nation = this.gameContext?.Nations.FirstOrDefault(p => p.Id == objectId);

			if (nation is not null)
				return new(nation.Name, nation.Id, nation.MemoryAddress);

			return new(string.Empty, default, Address.Undefined);
		}

		private (string name, int? id, Address address) GetClubDetailsById(int objectId)
		{
			Club? club = this.gameContext?.Clubs.FirstOrDefault(p => p.Id == objectId);

			if (club is not null)
				return new(club.ShortName, club.Id, club.MemoryAddress);

			return new(string.Empty, default, Address.Undefined);
		}

		private (string name, int? id, Address address) GetTeamDetailsById(int objectId)
		{
			// The id is a club id, and the team used is the club's first one. For example, id 42
			// gives the first team of club 42, that team's address, and name and id from club 42.
			Team? team = this.gameContext?.Clubs.FirstOrDefault(p => p.Id == objectId)?.Teams?.FirstOrDefault();

			if (team is not null)
				return new(team.Club?.ShortName, team.Club?.Id, team.MemoryAddress);

			return new(string.Empty, default, Address.Undefined);
		}

		/// <summary>
		/// The dummy relation is only inspected, for its ObjectType and its runtime type.
		/// </summary>
		private void SetNewRelation(RelationType relationType)
		{
			RelationObjectType previousObjectType = this.ObjectType;

			Relation dummyRelation = RelationsFactory.GetDummyRelationFor(relationType);

			this.ObjectType = dummyRelation.ObjectType;

			if (previousObjectType != this.ObjectType)
			{
				this.ClearTargetObject();
			}

			this.SetVisibility(dummyRelation);
		}

		/// <summary>
		/// The dialog starts as a player search. Each object type below replaces the search kind
		/// and the texts. NationalTeamContainer reuses the nation texts, and Team reuses the club
		/// texts but searches first teams. Any other object type keeps the player search without a
		/// title or description.
		/// </summary>
		private void ChangeObject(object obj)
		{
			SearchItemsViewModel searchViewModel = new(this.gameContext, SearchItemType.Players);

            switch (this.ObjectType)
            {
                case RelationObjectType.Person:
					searchViewModel.SearchType = SearchItemType.Persons;
					searchViewModel.Title = Messages.GetText("/MainWindow/SearchMessages/Person/Title/@Name");
					searchViewModel.Description = Messages.GetText("/MainWindow/SearchMessages/Person/Message/@Name");
					break;

                case RelationObjectType.Country:
                    searchViewModel.SearchType = SearchItemType.Nations;
                    searchViewModel.Title = Messages.GetText("/MainWindow/SearchMessages/Nation/Title/@Name");
                    searchViewModel.Description = Messages.GetText("/MainWindow/SearchMessages/Nation/Message/@Name");
                    break;

                case RelationObjectType.NationalTeamContainer:
                    searchViewModel.SearchType = SearchItemType.NationalTeamContainer;
                    searchViewModel.Title = Messages.GetText("/MainWindow/SearchMessages/Nation/Title/@Name");
                    searchViewModel.Description = Messages.GetText("/MainWindow/SearchMessages/Nation/Message/@Name");
                    break;

                case RelationObjectType.Club:
					searchViewModel.SearchType = SearchItemType.Clubs;
					searchViewModel.Title = Messages.GetText("/MainWindow/SearchMessages/Club/Title/@Name");
					searchViewModel.Description = Messages.GetText("/MainWindow/SearchMessages/Club/Message/@Name");
					break;

                case RelationObjectType.Team:
					searchViewModel.SearchType = SearchItemType.ClubFirstTeam;
					searchViewModel.Title = Messages.GetText("/MainWindow/SearchMessages/Club/Title/@Name");
					searchViewModel.Description = Messages.GetText("/MainWindow/SearchMessages/Club/Message/@Name");
					break;
            }

            // The chosen item, or null, is delivered to ChangeObject_Completed.
            Dialogs.Instance.ShowSearchItemsDialog(searchViewModel, ChangeObject_Completed, null);
		}

		private void ChangeObject_Completed(SearchItemResultViewModel? item)
		{
			// Null leaves the previous target in place.
			if (item is null)
				return;

			// For a Person result, the person address is stored instead of the item address, since
			// that is the address the person lookup reads.
			this.objectToFindAddress = item.Object is Person person ? person.PersonMemoryAddress : item.ItemAddress;

            // The name and id come from the address lookup, not from the item. They then take the
            // same form as after a reload, for example a club name and club id for a team.
            var (name, id) = GetObjectNameAndIdByAddress(this.objectToFindAddress);
			
			this.ObjectId = id;
			this.ObjectName = name;
        }

		/// <summary>
		/// Undefined turns the object check in Matches off. The name and id are emptied to match.
		/// </summary>
		private void ClearTargetObject()
		{
			this.objectToFindAddress = Address.Undefined;
            this.ObjectName = string.Empty;
            this.ObjectId = default;
        }

		/// <summary>
		/// If the id no longer resolves in the new context, the address, name and id all fall back
		/// to Undefined, empty and null, and the target is dropped.
		/// </summary>
		private void TryToKeepPreviousObjectSelection()
		{
			if(this.ObjectId is not null)
			{
				var(name, id, address) = GetObjectDetailsById(this.ObjectId.Value);
				this.objectToFindAddress = address;
				this.ObjectName = name;
				this.ObjectId = id;
			}
		}

		/// <summary>
		/// The flags follow the dummy relation's runtime type. Matches reads the same flags, so a
		/// hidden filter never rejects a relation.
		/// </summary>
		private void SetVisibility(Relation dataSource)
		{
			this.ShowValue = dataSource is RelationWithValue || dataSource is RelationWithValues;
			this.ShowObjectName = dataSource is RelationWithObject;
            this.ShowFormedAtPeriods = dataSource is RelationFormedInPeriod;
			this.ShowCompetitionRegistrationTypes = dataSource is RelationWithRegistrationType;
		}
	}
}
