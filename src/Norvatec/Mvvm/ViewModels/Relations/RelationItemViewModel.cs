/*
 * Edits a single relation: it holds the chosen subtype, target object, value, reason and
 * permanence, and writes them back into a relation when saved. Picking a subtype goes through
 * SetNewRelation, which builds a pending relation, works out the kind of target from that
 * relation's class, and passes the pending relation to LoadView. A completed search sets the
 * target address and its display name. SaveViewChanges then either builds a new relation from the
 * selected subtype or updates the existing one. UpdateRelationAddress keeps the owner address of
 * both relations in step.
 */
using Avalonia.Input;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;
using Norvatec.Mvvm.Interfaces;
using Norvatec.Mvvm.ViewModels.Clubs;
using Norvatec.Mvvm.ViewModels.Nations;
using Norvatec.Mvvm.ViewModels.Players;
using Norvatec.Mvvm.ViewModels.Search;
using Norvatec.Mvvm.ViewModels.Teams;
using ReactiveUI;
using System.Collections.Generic;
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels.Relations
{
	internal partial class RelationItemViewModel : ViewModel, IGenericView, ISavableView
	{
		IEnumerable<RelationSubType> relationTypes;
		private IEnumerable<object> reasonTypes;
		private object selectedReason;
		private RelationSubType selectedType;
		private RelationObjectType objectType;
		private string objectName;
		private bool showReason;
		private bool showIsPermanent;
		private bool isPermanent;
		private bool relationBelongsToPerson;
		private byte value;
		private Address objectAddress;
		/// <summary>
		/// Non-null once a subtype has been chosen through SetNewRelation; saving then creates a
		/// fresh relation instead of editing Relation.
		/// </summary>
		private Relation newRelation;
		public ICommand ChangeObjectCommand { get; private set; }
		public Relation Relation { get; private set; }
		public RelationObjectType ObjectType
		{
			get => objectType;
			set => this.RaiseAndSetIfChanged(ref objectType, value);
		}
		public IEnumerable<RelationSubType> RelationTypes
		{
			get => this.relationTypes;
			protected set => this.RaiseAndSetIfChanged(ref this.relationTypes, value);
		}
		public RelationSubType SelectedType => selectedType;
		public byte Value
		{
			get => value;
			set => this.RaiseAndSetIfChanged(ref this.value, value);
		}
		public IEnumerable<object> ReasonTypes
		{
			get => reasonTypes;
			protected set => this.RaiseAndSetIfChanged(ref reasonTypes, value);
		}
		public object SelectedReason
		{
			get => selectedReason;
			set => this.RaiseAndSetIfChanged(ref selectedReason, value);
		}
		public bool ShowReason
		{
			get => showReason;
			protected set => this.RaiseAndSetIfChanged(ref showReason, value);
		}
		public bool ShowIsPermanent
		{
			get => showIsPermanent;
			protected set => this.RaiseAndSetIfChanged(ref showIsPermanent, value);
		}
		/// <summary>
		/// False for each listed subtype and true for any other, including subtypes added to the
		/// enum later.
		/// </summary>
		public bool ShowValue => SelectedType != RelationSubType.FormedAtCountry_0_21 &&
								 SelectedType != RelationSubType.FormedAtCountry_15_21 &&
								 SelectedType != RelationSubType.FormedAtCountry_18_23 &&
								 SelectedType != RelationSubType.OtherNationality &&
								 SelectedType != RelationSubType.FormedAtClub_0_21 &&
								 SelectedType != RelationSubType.FormedAtClub_15_21 &&
								 SelectedType != RelationSubType.FormedAtClub_18_23 &&
								 SelectedType != RelationSubType.FormedAtClub_0_17 &&
								 SelectedType != RelationSubType.FormedAtClub_15_21_IgnoreLoans &&
								 SelectedType != RelationSubType.UEFARegistration &&
								 SelectedType != RelationSubType.SquadRegistration &&
								 SelectedType != RelationSubType.PlayedUEFAGame &&
								 SelectedType != RelationSubType.LibertadoresRegistration &&
								 SelectedType != RelationSubType.ClubWorldChampionshipRegistration &&
								 SelectedType != RelationSubType.InternationalWithdrawal &&
								 SelectedType != RelationSubType.RetiredFromInternationalFootball &&
								 SelectedType != RelationSubType.DevelopedAtCountry;
		public bool IsPermanent
		{
			get => isPermanent;
			set => this.RaiseAndSetIfChanged(ref isPermanent, value);
		}
		public string ObjectName
		{
			get => objectName;
			protected set => this.RaiseAndSetIfChanged(ref objectName, value);
		}
		public bool ShowObjectName => ObjectType != RelationObjectType.None;
		public string SaveViewChanges()
		{
			var previousType = ObjectType;
			// Relations that need a target are not saved without one; this path logs, and
			// returns the error message instead of an empty string.
			if (previousType != RelationObjectType.None && objectAddress == Address.Undefined)
			{
				const string error = "Cannot save relation - Object Address is required, but is undefined";
				FrameworkLog.GeneralLogger.Error(error);
				return error;
			}

			bool flag = this.newRelation != null;
			// The saved relation comes from CreateSubTypeRelation(SelectedType), not from the
			// pending newRelation, so values set on the pending object are not carried over.
			Relation relation = flag ? Relation.CreateSubTypeRelation(SelectedType) : this.Relation;

			relation.SubType = this.SelectedType;

			// An invalid address is not copied, so for targetless relations the relation keeps
			// whatever ObjectAddress it already had.
			if (Address.IsValidPointer(objectAddress))
			{
				relation.ObjectAddress = objectAddress;
			}

			this.Relation = relation;
			relation.Value = Value;

			if (relation is IReasonProvider reasonRelation)
			{
				if (SelectedReason != null)
				{
					// This is an unboxing cast, so SelectedReason must hold a boxed byte; any
					// other boxed type throws InvalidCastException. A null reason leaves the
					// relation's current reason unchanged.
					reasonRelation.Reason = (byte)SelectedReason;
				}
			}

			if (relation is IRelationPermanentHolder permanentRelation)
			{
				permanentRelation.Permanent = this.IsPermanent ? RelationPermanent.True : RelationPermanent.False;
			}

			return string.Empty;
		}
		/// <summary>
		/// Both relations are updated so the pending one keeps the same owner address if it is
		/// later reloaded.
		/// </summary>
		public void UpdateRelationAddress(Address newAddress)
		{
			this.Relation.Address = newAddress;
			if (this.newRelation != null)
			{
				this.newRelation.Address = newAddress;
			}
		}

		private string GetObjectName(Address objectAddress)
		{
			// A zero or negative address has no target to name, so the label stays empty.
			if (objectAddress <= Address.Zero)
			{
				return string.Empty;
			}

			switch (ObjectType)
			{
				case RelationObjectType.Person: return GetPersonName(objectAddress);
				case RelationObjectType.Country: return GetCountryName(objectAddress);
				case RelationObjectType.Club:
				// Club and ClubV2 targets are both named through the same club lookup.
				case RelationObjectType.ClubV2: return GetClubName(objectAddress);
				default: return string.Empty;
			}
		}
		private void SetNewRelation(RelationSubType relationSubType)
		{
			var oldObjectType = ObjectType;
			// The pending relation keeps the current relation's owner Address and Context, so only
			// the subtype changes.
			this.newRelation = Relation.CreateRelation(relationSubType, Relation.Address, Relation.Context);
			ObjectType = GetObjectTypeFromRelationType(this.newRelation);
			// The target is cleared only when the kind of target changes, so switching from
			// LikesClub to RivalClub keeps the chosen club. ObjectName is not reset here.
			if (oldObjectType != ObjectType)
				this.objectAddress = Address.Undefined;

			this.LoadView(this.newRelation);
		}
		private static RelationObjectType GetObjectTypeFromRelationType(Relation relation)
		{
			// Any relation class not listed maps to Person. Withdrawal and retirement map to
			// Other, which is not None, so saving them still requires a defined object address.
			return relation is DislikesClubRelation ||
				relation is FormedAtClubRelation ||
				relation is GamesPlayedRelation ||
				relation is LikesClubRelation ||
				relation is RivalClubRelation ? RelationObjectType.Club :
				relation is CompetitionRegistrationRelation ||
				relation is PlayedUEFAGameRelation ? RelationObjectType.ClubV2 :
				relation is DevelopedAtCountryRelation ||
				relation is FormedAtCountryRelation ||
				relation is OtherNationalityRelation ||
				relation is RivalNationRelation ? RelationObjectType.Country :
				relation is InternationalWithdrawalRelation ||
				relation is RetiredFromInternationalFootballRelation ? RelationObjectType.Other :
				RelationObjectType.Person;
		}
		private void ChangeObject_Completed(SearchItemResultViewModel item)
		{
			// A null result, for example a cancelled search, leaves the current target unchanged.
			if (item == null)
				return;

			// For a person result the record address is stored rather than the search item's
			// address.
			this.objectAddress = item.Object is Person person ? person.RecordAddress : item.ItemAddress;
			ObjectName = this.GetObjectName(objectAddress);
		}
	}
}
