/*
 * Edits one relation in a form whose visible fields depend on which relation subtypes and
 * interfaces the relation object implements. Clear resets every field to a default for the current
 * relation, and Load runs Clear and then copies the relation's stored values into the bindable
 * properties. Save writes the properties back through ExecuteIfChangedInViewModel, keyed by
 * property name. ChangeType swaps in a new relation and keeps the linked object only when the
 * object kind stays the same. ChangeObjectCommand opens a search dialog, and its callback sets the
 * linked object's address and display name.
 */
using System.Windows.Input;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.Enums;
using Norvatec.Framework.GameObjects.Relations;
using Norvatec.Framework.GameObjects.Relations.Enums;
using Norvatec.Framework.GameObjects.Relations.Persons;
using Norvatec.Framework.IO;
using Norvatec.Mvvm.Enums.Search;
using Norvatec.Mvvm.ViewModels.Search;
using Microsoft.Extensions.Logging;

namespace Norvatec.Mvvm.ViewModels.Relations.Types
{
    internal class GenericRelationTypeViewModel : BaseRelationTypeViewModel
    {
        #region Private Fields

        /// <summary>
        /// Address of the object the relation points to; Address.Undefined when none is chosen,
        /// which CanSaveChanges rejects for object-address relations.
        /// </summary>
        private Address objectAddress;
        private IEnumerable<PlayerCompetitionRegistrationType> competitionRegistrationTypes;
        private PlayerCompetitionRegistrationType? selectedCompetitionRegistrationType;
        private IEnumerable<FormedAtPeriod> formedAtPeriods;
        private FormedAtPeriod? selectedFormedAtPeriod;
        private IEnumerable<NationalityInfo> nationalityInfoTypes;
        private NationalityInfo? selectedNationalityInfo;
        /// <summary>
        /// Holds values of whichever reason enum GetReasonType returns, boxed as object because
        /// that enum type is only known at run time.
        /// </summary>
        private IEnumerable<object> reasonTypes;
        private object selectedReason;
        private string objectName;
        private bool? isPermanent;
        private int? value;
        private sbyte? caps;
        private sbyte? goals;
        private DateTime? untilDate;
        private bool showReason;
        private bool showFormedAtPeriods;
        private bool showIsPermanent;
        private bool showValue;
        private bool showObjectName;
        private bool showUntilDate;
        private bool showCompetitionRegistrationTypes;
        private bool showNationalityInfoTypes;
        private bool showNationCaps;
        /// <summary>
        /// Team kind from GetTeamType for the registration type; the
        /// SelectedCompetitionRegistrationType setter compares new selections against it.
        /// </summary>
        private RelationTeamType? relationTeamType;

        #endregion

        #region Constructors

        /// <summary>
        /// Calls Clear before the command exists so every field and visibility flag already matches
        /// the relation's subtype when the view first binds.
        /// </summary>
        public GenericRelationTypeViewModel(Relation relation, RelationObjectType sourceObjectType) :
            base(relation, sourceObjectType, true)
        {
            Clear();

            ChangeObjectCommand = new ActionCommand<object>(ChangeObject);
        }

        #endregion

        #region Public Properties

        public ICommand ChangeObjectCommand { get; private set; }

        public bool ShowReason
        {
            get { return showReason; }
            set { this.RaiseAndSetIfChanged(ref showReason, value); }
        }

        public bool ShowCompetitionRegistrationTypes
        {
            get { return showCompetitionRegistrationTypes; }
            set { this.RaiseAndSetIfChanged(ref showCompetitionRegistrationTypes, value); }
        }

        public bool ShowFormedAtPeriods
        {
            get { return showFormedAtPeriods; }
            set { this.RaiseAndSetIfChanged(ref showFormedAtPeriods, value); }
        }

        public bool ShowIsPermanent
        {
            get { return showIsPermanent; }
            set { this.RaiseAndSetIfChanged(ref showIsPermanent, value); }
        }

        public bool ShowValue
        {
            get { return showValue; }
            set { this.RaiseAndSetIfChanged(ref showValue, value); }
        }

        public bool ShowObjectName
        {
            get { return showObjectName; }
            set { this.RaiseAndSetIfChanged(ref showObjectName, value); }
        }

        /// <summary>
        /// Backed by showUntilDate: it is the visibility flag for the until-date field, true when
        /// SetVisibility finds a RelationUntilDate.
        /// </summary>
        public bool HasUntilDate
        {
            get { return showUntilDate; }
            set { this.RaiseAndSetIfChanged(ref showUntilDate, value); }
        }

        public bool ShowNationalityInfoTypes
        {
            get { return showNationalityInfoTypes; }
            set { this.RaiseAndSetIfChanged(ref showNationalityInfoTypes, value); }
        }

        public bool ShowNationCaps
        {
            get { return showNationCaps; }
            set { this.RaiseAndSetIfChanged(ref showNationCaps, value); }
        }

        /// <summary>
        /// Level of a RelationValue5 or RelationTrainingHappinessLevel, null for other relations.
        /// Save narrows it to byte for the first and sbyte for the second.
        /// </summary>
        public int? Value
        {
            get { return value; }
            set { this.RaiseAndSetIfChanged(ref this.value, value); }
        }

        /// <summary>
        /// Save writes null caps or goals as 0, so clearing the field stores zero rather than
        /// leaving the old count.
        /// </summary>
        public sbyte? Caps
        {
            get { return caps; }
            set { this.RaiseAndSetIfChanged(ref caps, value); }
        }

        public sbyte? Goals
        {
            get { return goals; }
            set { this.RaiseAndSetIfChanged(ref goals, value); }
        }

        public IEnumerable<object> ReasonTypes
        {
            get { return reasonTypes; }
            protected set { this.RaiseAndSetIfChanged(ref reasonTypes, value); }
        }

        /// <summary>
        /// Save unboxes this value straight to byte, so the reason enum from GetReasonType must
        /// have byte as its underlying type or the cast throws.
        /// </summary>
        public object SelectedReason
        {
            get { return selectedReason; }
            set { this.RaiseAndSetIfChanged(ref selectedReason, value); }
        }

        public IEnumerable<FormedAtPeriod> FormedAtPeriods
        {
            get { return formedAtPeriods; }
            protected set { this.RaiseAndSetIfChanged(ref formedAtPeriods, value); }
        }

        public FormedAtPeriod? SelectedFormedAtPeriod
        {
            get { return selectedFormedAtPeriod; }
            set { this.RaiseAndSetIfChanged(ref selectedFormedAtPeriod, value); }
        }

        public IEnumerable<PlayerCompetitionRegistrationType> CompetitionRegistrationTypes
        {
            get { return competitionRegistrationTypes; }
            protected set { this.RaiseAndSetIfChanged(ref competitionRegistrationTypes, value); }
        }

        public PlayerCompetitionRegistrationType? SelectedCompetitionRegistrationType
        {
            get { return selectedCompetitionRegistrationType; }
            set
            {
                this.RaiseAndSetIfChanged(ref selectedCompetitionRegistrationType, value);

                // relationTeamType is set by Load, follows later team-kind changes and is null after Clear. A selection made
                // while clearing therefore never drops the linked object, but a user change after
                // loading does.
                if (Relation is PlayerCompetitionRegistrationRelation relation && value is not null)
                {
                    RelationTeamType type = relation.GetTeamType(value!.Value);
                    // Only a change of team kind drops the object; switching between two
                    // registration types that map to the same kind keeps the chosen team.
                    if (relationTeamType is not null && relationTeamType!.Value != type)
                    {
                        // The type of Team is changed, so clear the ObjectAddress
                        ClearRelatedToObjectData();
                        // Updating here means a second switch back to the original kind is again
                        // seen as a change and clears the object once more.
                        relationTeamType = type;
                    }
                }
            }
        }

        public IEnumerable<NationalityInfo> NationalityInfoTypes
        {
            get { return nationalityInfoTypes; }
            protected set { this.RaiseAndSetIfChanged(ref nationalityInfoTypes, value); }
        }

        public NationalityInfo? SelectedNationalityInfo
        {
            get { return selectedNationalityInfo; }
            set { this.RaiseAndSetIfChanged(ref selectedNationalityInfo, value); }
        }

        public bool? IsPermanent
        {
            get { return isPermanent; }
            set { this.RaiseAndSetIfChanged(ref isPermanent, value); }
        }

        public string ObjectName
        {
            get { return objectName; }
            protected set { this.RaiseAndSetIfChanged(ref objectName, value); }
        }


        public DateTime? UntilDate
        {
            get { return untilDate; }
            set { this.RaiseAndSetIfChanged(ref untilDate, value); }
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// Private because the view shows ObjectName; the address is kept only so Save can write it
        /// and ChangeType can carry it over.
        /// </summary>
        private Address ObjectAddress
        {
            get { return objectAddress; }
            set { this.RaiseAndSetIfChanged(ref objectAddress, value); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Clear runs first so that properties without a matching relation subtype fall back to
        /// their defaults. The checks below are independent ifs because one relation can implement
        /// several of these types, for example an object address and a reason together.
        /// </summary>
        internal override void Load()
        {
            Clear();

            if (Relation is RelationObjectAddress objectAddress)
            {
                ObjectAddress = objectAddress.ObjectAddress;
                // The name is looked up from the address here rather than stored, so it reflects
                // the object currently at that address.
                ObjectName = GetObjectName(objectAddress.ObjectAddress);
            }

            if (Relation is RelationValue5 relationValue)
            {
                Value = relationValue.Level;
            }
            else if (Relation is RelationTrainingHappinessLevel relationTrainingHappinessLevel)
            {
                Value = relationTrainingHappinessLevel.Level;
            }


            if (Relation is RelationReason relationReason)
            {
                // The reason enum depends on whether the source side is a person, so the same
                // relation can offer two different lists.
                Type enumType = relationReason.GetReasonType(sourceObjectType == RelationObjectType.Person);
                ReasonTypes = Enum.GetValues(enumType).Cast<object>();
                // Enum.ToObject turns the stored number into a value of enumType, so it matches
                // one of the items in ReasonTypes for selection.
                SelectedReason = Enum.ToObject(enumType, relationReason.Reason);
            }


            if (Relation is RelationFormedAt relationFormedAt)
            {
                FormedAtPeriod type = relationFormedAt.Period;

                FormedAtPeriods = CreateAsCollection(type);
                SelectedFormedAtPeriod = type;
            }


            if (Relation is PlayerCompetitionRegistrationRelation relationCompetitionRegistration)
            {
                PlayerCompetitionRegistrationType type = relationCompetitionRegistration.RegistrationType;

                CompetitionRegistrationTypes = CreateAsCollection(type);
                // relationTeamType is still null from Clear at this point, so this assignment
                // skips the setter's clearing branch and keeps the address loaded above; the next
                // line then records the team kind.
                SelectedCompetitionRegistrationType = type;
                relationTeamType = relationCompetitionRegistration.GetTeamType(type);
            }


            if (Relation is RelationNationalityInfo relationNationalityInfo)
            {
                NationalityInfo type = relationNationalityInfo.NationalityInfo;

                NationalityInfoTypes = CreateAsCollection(type, NationalityInfo.DeclaredForNation);
                SelectedNationalityInfo = type;
            }


            if (Relation is IPermanent relationPermanent)
            {
                // Any stored value other than RelationPermanent.Permanent shows as false.
                IsPermanent = relationPermanent.Permanent == RelationPermanent.Permanent;
            }

            if (Relation is SettledStatusRelation settledStatusRelation)
            {
                // A relation of either until-date subtype supplies the date; a relation that
                // matched both would end with the second one's value.
                UntilDate = settledStatusRelation.UntilDate;
            }

            if (Relation is CannotApplyForWorkPermitRelation cannotApplyForWorkPermitRelation)
            {
                UntilDate = cannotApplyForWorkPermitRelation.UntilDate;
            }

            if (Relation is RelationNationCaps relationNationCaps)
            {
                Caps = relationNationCaps.Caps;
                Goals = relationNationCaps.Goals;
            }

            // Runs last so the assignments above are treated as the starting state rather than
            // user edits.
            ResetChangedProperties();
        }

        /// <summary>
        /// Returns false for a relation type number that RelationType does not define, and for an
        /// object-address relation without a valid target. Example: after Clear, ObjectAddress is
        /// Address.Undefined, so a new object relation cannot be saved until ChangeObject picks a
        /// target.
        /// </summary>
        internal override bool CanSaveChanges()
        {
            if (!Enum.IsDefined(typeof(RelationType), Relation.Type))
            {
                Log.LogTrace("Saving Unknown Relation - Save changes will be ignored");
                return false;
            }

            if (Relation is RelationObjectAddress)
            {
                if (ObjectAddress == Address.Undefined || !Address.IsValidPointer(ObjectAddress))
                {
                    Log.Error("Cannot save relation - Object Address is required, but is undefined");
                    return false;
                }
            }

            return true;
        }

        internal override void Save(Relation relation, bool forceRewriteValues)
        {
            // The previous tracking flag is kept so it can be restored once the write-back is
            // done.
            bool wasTracking = trackChangedProperties;

            // Stores the target relation first so that every Relation check below acts on the
            // object being saved, which may differ from the one loaded.
            this.relation = relation;

            // With forceRewriteValues true the tracking flag is false for the whole write-back;
            // otherwise it keeps its previous value.
            trackChangedProperties = !forceRewriteValues && trackChangedProperties;

            #region Relation Object

            Relation rel = Relation;
            if (rel is RelationObjectAddress relationObjectAddress)
            {
                ExecuteIfChangedInViewModel(nameof(ObjectAddress),
                                () => relationObjectAddress.ObjectAddress = this.ObjectAddress);
            }


            rel = Relation;
            if (rel is RelationValue5 relationValue)
            {
                // A null Value is skipped, leaving the relation's stored level unchanged.
                if (Value.HasValue)
                    ExecuteIfChangedInViewModel(nameof(Value), () => relationValue.Level = (byte)Value!);
            }
            else if (rel is RelationTrainingHappinessLevel relationTrainingHappinessLevel)
            {
                if (Value.HasValue)
                    ExecuteIfChangedInViewModel(nameof(Value), () => relationTrainingHappinessLevel.Level = (sbyte)Value!);
            }


            rel = Relation;
            if (rel is RelationReason relationReason)
            {
                // A null selection leaves the stored reason untouched.
                if (SelectedReason is not null)
                    ExecuteIfChangedInViewModel(nameof(SelectedReason), () => relationReason.Reason = (byte)SelectedReason);
            }


            rel = Relation;
            if (rel is IPermanent relationPermanent)
            {
                if (IsPermanent.HasValue)
                    ExecuteIfChangedInViewModel(nameof(IsPermanent),
                                    () => relationPermanent.Permanent = (bool)IsPermanent ? RelationPermanent.Permanent : RelationPermanent.None);
            }

            SettledStatusRelation settledStatusRelation = Relation as SettledStatusRelation;
            if (settledStatusRelation is not null)
            {
                // Both until-date subtypes share the UntilDate key, so one edit of the date is
                // written to whichever subtype the relation is.
                if (UntilDate.HasValue)
                    ExecuteIfChangedInViewModel(nameof(UntilDate), () => settledStatusRelation.UntilDate = UntilDate!.Value);
            }

            CannotApplyForWorkPermitRelation cannotApplyForWorkPermitRelation = Relation as CannotApplyForWorkPermitRelation;
            if (cannotApplyForWorkPermitRelation is not null)
            {
                if (UntilDate.HasValue)
                    ExecuteIfChangedInViewModel(nameof(UntilDate), () => cannotApplyForWorkPermitRelation.UntilDate = UntilDate!.Value);
            }

            rel = Relation;
            if (rel is RelationFormedAt relationFormedAt)
            {
                if (SelectedFormedAtPeriod.HasValue)
                    ExecuteIfChangedInViewModel(nameof(SelectedFormedAtPeriod),
                                    () => relationFormedAt.Period = (FormedAtPeriod)SelectedFormedAtPeriod);
            }


            rel = Relation;
            if (rel is PlayerCompetitionRegistrationRelation relationCompetitionRegistration)
            {
                // Nullable selections are written only when present, and each cast unwraps a value
                // already checked by HasValue.
                if (SelectedCompetitionRegistrationType.HasValue)
                    ExecuteIfChangedInViewModel(nameof(SelectedCompetitionRegistrationType),
                                () => relationCompetitionRegistration.RegistrationType = (
                                    PlayerCompetitionRegistrationType)SelectedCompetitionRegistrationType);
            }


            rel = Relation;
            if (rel is RelationNationalityInfo relationNationalityInfo)
            {
                if (SelectedNationalityInfo.HasValue)
                    ExecuteIfChangedInViewModel(nameof(SelectedNationalityInfo),
                        () => relationNationalityInfo.NationalityInfo = (NationalityInfo)SelectedNationalityInfo);
            }


            rel = Relation;
            if (rel is RelationNationCaps relationNationCaps)
            {
                // Unlike the fields above, caps and goals are written even when null, with 0 in
                // that case.
                ExecuteIfChangedInViewModel(nameof(Caps),
                                        () => relationNationCaps.Caps = Caps ?? 0);

                ExecuteIfChangedInViewModel(nameof(Goals),
                                        () => relationNationCaps.Goals = Goals ?? 0);
            }


            #endregion

            // Restored before ResetChangedProperties so the next edits are tracked under the
            // caller's original setting.
            trackChangedProperties = wasTracking;

            ResetChangedProperties();
        }


        /// <summary>
        /// The object's name, kind and address are captured before base.ChangeType and Clear,
        /// because Clear wipes them through ClearRelatedToObjectData.
        /// </summary>
        internal override void ChangeType(Relation relation)
        {
            this.relation = relation;

            string objectName = ObjectName;
            RelationObjectType objectType = ObjectType;
            Address objectAddress = ObjectAddress;

            base.ChangeType(relation);

            Clear();

            // ObjectType is read again after base.ChangeType. Example: moving between two relation
            // types that both point at a club keeps the chosen club, while moving to one that
            // points at a person drops it.
            if (ObjectType == objectType)
            {
                ObjectName = objectName;
                ObjectAddress = objectAddress;
            }
        }

        /// <summary>
        /// Each group below either fills a list and picks a default for the matching subtype, or
        /// nulls the list and selection so stale choices from a previous relation type do not
        /// remain.
        /// </summary>
        internal override void Clear()
        {
            base.Clear();

            // Visibility is set first so the flags match the relation before any field gets its
            // default.
            SetVisibility();
            // Reset before SelectedCompetitionRegistrationType is assigned further down, so that
            // assignment never triggers the object clearing in its setter.
            relationTeamType = null;
            IsPermanent = false;

            #region Reasons

            if (Relation is RelationReason relationReason)
            {
                Type reasonType = relationReason.GetReasonType(sourceObjectType == RelationObjectType.Person);
                ReasonTypes = Enum.GetValues(reasonType).Cast<object>();
                // The first value of the reason enum becomes the default; with no values the
                // selection is null.
                SelectedReason = ReasonTypes?.FirstOrDefault();

            }
            else
            {
                ReasonTypes = null;
                SelectedReason = null;
            }

            #endregion

            #region FormedAt Types

            if (Relation is RelationFormedAt relationFormedAt)
            {
                FormedAtPeriods = CreateAsCollection<FormedAtPeriod>();
                // FirstOrDefault on an empty list of a non-nullable enum yields the enum's zero
                // value, not null; the same holds for the registration type and nationality
                // defaults below.
                SelectedFormedAtPeriod = FormedAtPeriods.FirstOrDefault();
            }
            else
            {
                FormedAtPeriods = null;
                SelectedFormedAtPeriod = null;
            }

            #endregion

            #region CompetitionRegistration Types

            if (Relation is PlayerCompetitionRegistrationRelation relationCompetitionRegistration)
            {
                CompetitionRegistrationTypes = CreateAsCollection<PlayerCompetitionRegistrationType>();
                SelectedCompetitionRegistrationType = CompetitionRegistrationTypes.FirstOrDefault();
            }
            else
            {
                CompetitionRegistrationTypes = null;
                SelectedCompetitionRegistrationType = null;
            }

            #endregion

            #region NationalityInfo Types

            if (Relation is RelationNationalityInfo relationNationalityInfo)
            {
                NationalityInfoTypes = CreateAsCollection<NationalityInfo>();
                // Defaults to EligibleForNation when that value is in the list, otherwise to the
                // enum's zero value.
                SelectedNationalityInfo = NationalityInfoTypes.FirstOrDefault(x => x == NationalityInfo.EligibleForNation);
            }
            else
            {
                NationalityInfoTypes = null;
                SelectedNationalityInfo = null;
            }

            #endregion

            #region Other Types

            if (Relation is RelationUntilDate)
            {
                // New until-date relations start at the current game time from gameContext rather
                // than the system clock.
                UntilDate = gameContext.Now;
            }
            else
            {
                UntilDate = null;
            }

            if (Relation is RelationValue5 || Relation is RelationTrainingHappinessLevel)
            {
                Value = 0;
            }
            else
            {
                Value = null;
            }

            #endregion

            // Runs last, so every cleared relation starts without a linked object.
            ClearRelatedToObjectData();

            // Marks the defaults as the starting state so they are not counted as edits.
            ResetChangedProperties();
        }

        private void ClearRelatedToObjectData()
        {
            ObjectAddress = Address.Undefined;
            ObjectName = string.Empty;
        }

        /// <summary>
        /// Each flag is computed from the runtime type of Relation, so several can be true at once
        /// for a relation implementing several of these types.
        /// </summary>
        private void SetVisibility()
        {
            ShowValue = Relation is RelationValue5 || Relation is RelationTrainingHappinessLevel;
            ShowFormedAtPeriods = Relation is RelationFormedAt;
            ShowCompetitionRegistrationTypes = Relation is PlayerCompetitionRegistrationRelation;
            ShowNationalityInfoTypes = Relation is RelationNationalityInfo;
            ShowReason = Relation is RelationReason;
            ShowIsPermanent = Relation is IPermanent;
            HasUntilDate = Relation is RelationUntilDate;

            ShowObjectName = Relation is RelationObjectAddress;
            ShowNationCaps = Relation is RelationNationCaps;
        }

        /// <summary>
        /// Does nothing for relation type numbers that RelationType does not define. Otherwise it
        /// opens a search dialog set up for the relation's ObjectType, and the result arrives in
        /// ChangeObject_Completed.
        /// </summary>
        private void ChangeObject(object obj)
        {
            if (!Enum.IsDefined(typeof(RelationType), Relation.Type))
                return;

            // Starts as a player search; object kinds not listed below keep that search type and
            // get no title or description.
            var vm = new SearchItemsViewModel(gameContext, SearchItemType.Players);
            if (ObjectType == RelationObjectType.Person)
            {
                vm.SearchType = SearchItemType.Persons;
                vm.Description = lang["/MainWindow/SearchMessages/Person/Message/@Name"];
                vm.Title = lang["/MainWindow/SearchMessages/Person/Title/@Name"];
            }
            else if (ObjectType == RelationObjectType.Country)
            {
                vm.SearchType = SearchItemType.Nations;
                vm.Title = lang["/MainWindow/SearchMessages/Nation/Title/@Name"];
                vm.Description = lang["/MainWindow/SearchMessages/Nation/Message/@Name"];
            }
            else if (ObjectType == RelationObjectType.NationalTeamContainer)
            {
                // National team containers reuse the nation search texts but search their own item
                // type.
                vm.SearchType = SearchItemType.NationalTeamContainer;
                vm.Title = lang["/MainWindow/SearchMessages/Nation/Title/@Name"];
                vm.Description = lang["/MainWindow/SearchMessages/Nation/Message/@Name"];
            }
            else if (ObjectType == RelationObjectType.Club)
            {
                vm.SearchType = SearchItemType.Clubs;
                vm.Title = lang["/MainWindow/SearchMessages/Club/Title/@Name"];
                vm.Description = lang["/MainWindow/SearchMessages/Club/Message/@Name"];
            }
            else if (ObjectType == RelationObjectType.Team)
            {
                // Team relations reuse the club texts; only the search type changes, based on the
                // registration type.
                vm.SearchType = GetTeamSearchType();
                vm.Title = lang["/MainWindow/SearchMessages/Club/Title/@Name"];
                vm.Description = lang["/MainWindow/SearchMessages/Club/Message/@Name"];
            }
            else if (ObjectType == RelationObjectType.Competition)
            {
                vm.SearchType = SearchItemType.Competition;
                // The same text key is used for both title and description.
                vm.Title = lang["/MainWindow/SearchScreen/SearchDivisionTitleMessage/@Name"];
                vm.Description = lang["/MainWindow/SearchScreen/SearchDivisionTitleMessage/@Name"];
            }

            envroMain.ShowSearchItemsDialog(vm, ChangeObject_Completed);
        }

        /// <summary>
        /// Returns NationalTeams only for a registration relation whose selected type maps to the
        /// national-team kind; every other case, including no selection, searches ordinary teams.
        /// </summary>
        private SearchItemType GetTeamSearchType()
        {
            if (Relation is PlayerCompetitionRegistrationRelation relation && SelectedCompetitionRegistrationType is not null)
            {
                if (relation.GetTeamType((PlayerCompetitionRegistrationType)SelectedCompetitionRegistrationType) == RelationTeamType.NationalTeams)
                    return SearchItemType.NationalTeams;

                return SearchItemType.Teams;
            }
            return SearchItemType.Teams;
        }

        private void ChangeObject_Completed(SearchItemResultViewModel item)
        {
            // A null result leaves the current object and name untouched.
            if (item is null)
                return;

            // A person result uses PersonMemoryAddress instead of ItemAddress; every other result
            // uses ItemAddress.
            ObjectAddress = (item.Object is Person person ? person.PersonMemoryAddress : item.ItemAddress)!;
            ObjectName = GetObjectName(ObjectAddress);
        }

        #endregion
    }
}
