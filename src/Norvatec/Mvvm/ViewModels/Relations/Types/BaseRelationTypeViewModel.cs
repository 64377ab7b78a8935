/*
 * Resolves display names for the objects a relation points to, and gives typed relation editors a
 * shared base. The constructor captures the relation, its game context and the source object type,
 * and copies the relation's type into ObjectType, which raises change notifications. Subclasses
 * supply Load, Save and CanSaveChanges, and may override Clear and ChangeType. GetObjectName
 * dispatches on the current ObjectType to a lookup against the game context's collections.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.Relations.Enums;
using Norvatec.Framework.IO;
using System.Linq;

namespace Norvatec.Mvvm.ViewModels.Relations.Types;

internal abstract partial class BaseRelationTypeViewModel : ViewModel {
    protected readonly GameContext gameContext;
    /// <summary>
    /// Fixed at construction, unlike ObjectType, which follows whichever relation is current.
    /// </summary>
    protected readonly RelationObjectType sourceObjectType;

    /// <summary>
    /// Replaced by ChangeType, so subclasses should read it fresh instead of caching its values.
    /// </summary>
    protected Relation relation;
    private RelationObjectType objectType;

    public BaseRelationTypeViewModel(Relation relation, RelationObjectType sourceObjectType, bool trackChangedProperties = false) : base(trackChangedProperties) {
        this.relation = relation;
        this.trackChangedProperties = trackChangedProperties;
        gameContext = relation.GameContext;
        this.sourceObjectType = sourceObjectType;
        ObjectType = relation.ObjectType;
    }

    public RelationObjectType ObjectType {
        get => objectType;
        protected set => RaiseAndSetIfChanged(ref objectType, value);
    }

    internal abstract void Save(Relation dataSource, bool forceRewriteValues);
    internal virtual void Clear() { }
    /// <summary>
    /// Overrides should call this base so ObjectType, and with it GetObjectName's dispatch, matches
    /// the new relation.
    /// </summary>
    internal virtual void ChangeType(Relation relation) {
        this.relation = relation;
        ObjectType = relation.ObjectType;
    }
    internal abstract bool CanSaveChanges();
    internal abstract void Load();

    protected string GetObjectName(Address objectAddress) {
        // An address at or below Zero means no object, so lookups are skipped and an empty name is
        // returned.
        if(objectAddress <= Address.Zero) return string.Empty;

        // Club and Team share one resolver because a team address is resolved through its owning
        // club.
        return ObjectType switch {
            RelationObjectType.Person => GetPersonName(objectAddress),
            RelationObjectType.Country => GetCountryName(objectAddress),
            RelationObjectType.NationalTeamContainer => GetNationalTeamContainerName(objectAddress),
            RelationObjectType.Club or RelationObjectType.Team => GetClubName(objectAddress),
            RelationObjectType.Competition => GetCompetitionName(objectAddress),
            _ => string.Empty
        };
    }

    #region Name Methods

    private string GetPersonName(Address objectAddress) {
        var person = gameContext.GetPerson(objectAddress);
        // A person missing from the loaded data still gets a name read directly from their
        // address.
        return person != null ? person.DisplayedName : GetNameForObjectNotInDatabaseOrEmpty(objectAddress);
    }

    private string GetCountryName(Address objectAddress) {
        var country = gameContext.Nations.FirstOrDefault(c => c.MemoryAddress == objectAddress);
        return country != null ? country.Name : string.Empty;
    }

    private string GetNationalTeamContainerName(Address objectAddress) {
        var container = gameContext.NationalTeamContainers.GetByMemoryAddress(objectAddress);
        // A container has no name of its own, so its nation's name is shown.
        var country = container?.Nation;
        return country != null ? country.Name : string.Empty;
    }

    private string GetCompetitionName(Address objectAddress) {
        var competition = gameContext.Leagues.FirstOrDefault(c => c.MemoryAddress == objectAddress);
        return competition != null ? competition.Name : string.Empty;
    }

    private string GetClubName(Address objectAddress) {
        var club = gameContext.Clubs.FirstOrDefault(p => p.MemoryAddress == objectAddress);
        if(club != null) return club.ShortName;

        // If no club matches, the address is tried as a team and the owning club's short name is
        // used.
        var team = gameContext.Teams.GetByMemoryAddress(objectAddress);
        return team != null ? team.Club?.ShortName : string.Empty;
    }

    private string GetNameForObjectNotInDatabaseOrEmpty(Address objectAddress) {
        var unknownObject = new ItemWithOnlyName(objectAddress, gameContext);
        // Yields an empty string when the object is invalid or its name is blank.
        if(unknownObject.IsValid()) {
            var name = unknownObject.Name;
            if(!string.IsNullOrWhiteSpace(name)) return name;
        }
        return string.Empty;
    }

    #endregion
}
