using System;
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;
using Norvatec.Mvvm.Enums.Search;
using Norvatec.Mvvm.ViewModels.Search;

namespace Norvatec.Mvvm.ViewModels.Relations
{
	internal partial class RelationItemViewModel
	{
		public RelationItemViewModel(Relation relation, bool relationBelongsToPerson)
		{
			Relation = relation;
			this.relationBelongsToPerson = relationBelongsToPerson;
			objectAddress = Address.Undefined;

			// LeagueRegistration has no stored type and Unknown cannot be written, so neither is
			// offered as a new subtype.
			RelationTypes = Enum.GetValues(typeof(RelationSubType)).Cast<RelationSubType>()
				.Where(t => t != RelationSubType.LeagueRegistration && t != RelationSubType.Unknown)
				.ToList();

			ChangeObjectCommand = new RelayCommand(ChangeObject, true);
		}

		/// <summary>
		/// Shows the stored relation: its subtype, target, value, reason and permanence. A subtype
		/// picked but not saved is dropped.
		/// </summary>
		public void LoadView()
		{
			if (Relation == null)
				return;

			newRelation = null;
			ObjectType = GetObjectTypeFromRelationType(Relation);
			objectAddress = ObjectType != RelationObjectType.None ? Relation.ObjectAddress : Address.Undefined;

			LoadView(Relation);
		}

		private void LoadView(Relation relation)
		{
			selectedType = relation.SubType;
			RaisePropertyChanged(nameof(SelectedType));
			RaisePropertyChanged(nameof(ShowValue));
			RaisePropertyChanged(nameof(ShowObjectName));

			Value = relation.Value;
			ObjectName = GetObjectName(objectAddress);

			if (relation is IReasonProvider reasonRelation)
			{
				// The reasons are listed as values of their enum; SaveViewChanges unboxes the
				// picked one to its byte.
				Type reasonType = reasonRelation.GetReasonType(relationBelongsToPerson);
				ReasonTypes = Enum.GetValues(reasonType).Cast<object>().ToList();
				SelectedReason = Enum.ToObject(reasonType, reasonRelation.Reason);
				ShowReason = true;
			}
			else
			{
				ReasonTypes = Enumerable.Empty<object>();
				SelectedReason = null;
				ShowReason = false;
			}

			if (relation is IRelationPermanentHolder permanentRelation)
			{
				IsPermanent = permanentRelation.Permanent == RelationPermanent.True;
				ShowIsPermanent = true;
			}
			else
			{
				IsPermanent = false;
				ShowIsPermanent = false;
			}
		}

		/// <summary>
		/// Opens the search of the target's kind; a relation without a target opens nothing.
		/// </summary>
		private void ChangeObject()
		{
			SearchItemType type;
			switch (ObjectType)
			{
				case RelationObjectType.Person: type = SearchItemType.Persons; break;
				case RelationObjectType.Country: type = SearchItemType.Nations; break;
				case RelationObjectType.Club: type = SearchItemType.Clubs; break;
				case RelationObjectType.ClubV2: type = SearchItemType.Teams; break;
				default: return;
			}

			var viewModel = new SearchItemsViewModel(Relation?.Context, type)
			{
				Title = LanguageText.GetTextOrFallback("/MainWindow/Attributes/Relations/ChangeObject/@Name", "Change"),
				Description = LanguageText.GetTextOrFallback("/MainWindow/Attributes/Relations/SearchObjectMessage/@Name", "Type the name to search")
			};

			CacheHolder.Cache.ShowSearchItemsDialog(viewModel, ChangeObject_Completed, null);
		}

		private string GetPersonName(Address address)
		{
			var context = Relation.Context;
			Person person = context.Players?.FirstOrDefault(p => p.RecordAddress == address);
			person ??= context.Staff?.FirstOrDefault(s => s.RecordAddress == address);
			return person?.DisplayedName ?? string.Empty;
		}

		private string GetCountryName(Address address)
		{
			var nation = Relation.Context.Nations?.FirstOrDefault(n => n.Address == address);
			return nation?.Name ?? string.Empty;
		}

		private string GetClubName(Address address)
		{
			var context = Relation.Context;
			var club = context.Clubs?.FirstOrDefault(c => c.Address == address);
			if (club != null)
				return club.Name;

			// A registration points at a team, shown by its club's name.
			var team = context.Teams?.FirstOrDefault(t => t.Address == address);
			return team?.Club?.Name ?? string.Empty;
		}
	}
}
