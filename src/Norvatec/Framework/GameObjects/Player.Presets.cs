using System.Linq;
using Norvatec.Framework.GameObjects.Relations.Enums;
using Norvatec.Framework.GameObjects.Relations.Persons;
using Norvatec.Framework.IO;
using RegistrationRelation = Norvatec.Framework.GameObjects.Relations.Persons.CompetitionRegistrationRelation;
using RelationKind = Norvatec.Framework.GameObjects.Relations.Enums.RelationType;

namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// The changes the player presets make, under the names the preset runner uses: the
    /// registrations for the player's team, the training background, the history point, the
    /// team cohesion and the training happiness.
    /// </summary>
    partial class Player
    {
        public bool ApplyUefaRegistration() => RegisterUefaRelations();

        public void RemoveIntWithdrawal() => UpdateCountryRelations();

        /// <summary>
        /// Trained at the club of the player's main contract.
        /// </summary>
        public bool MakeHomeGrown() => UpdateNationalityRelationsAlt();

        /// <summary>
        /// Trained in the nation of the club the player plays for.
        /// </summary>
        public bool MakeCountryGrown() => UpdateNationalityRelations();

        public bool ApplySquadRegistration() => ApplyCompetitionRegistration(PlayerCompetitionRegistrationType.DomesticRegistration);

        public bool ApplyLibertadoresRegistration() => ApplyCompetitionRegistration(PlayerCompetitionRegistrationType.LibertadoresRegistration);

        public bool ApplyClubWorldChampionshipRegistration() => ApplyCompetitionRegistration(PlayerCompetitionRegistrationType.ClubWorldChampionshipRegistration);

        /// <summary>
        /// Registers the player for his team in the competitions of the given kind: a registration
        /// of that kind is pointed at the team, or, when he has none, one is added to his
        /// relations, copied from the first of them. False for a player without a team or without
        /// relations to copy.
        /// </summary>
        public bool ApplyCompetitionRegistration(PlayerCompetitionRegistrationType registrationType)
        {
            var teamAddress = TeamAddress;
            if (!teamAddress.IsValidPointer())
            {
                return false;
            }

            var registration = Information.Relations?
                .Where(relation => ReadRelationType(relation.Address) == RelationKind.CompetitionRegistration)
                .Select(relation => new RegistrationRelation(relation.Address, GameContext))
                .FirstOrDefault(relation => relation.RegistrationType == registrationType);
            if (registration == null)
            {
                var address = AddRelationRecord();
                if (address == Address.Zero)
                {
                    return false;
                }

                registration = new RegistrationRelation(address, GameContext);
                registration.ApplyConversion();
                registration.RegistrationType = registrationType;
            }

            registration.ObjectAddress = teamAddress;
            return true;
        }

        /// <summary>
        /// Sets the player's happiness with his training to the value, adding the relation that
        /// holds it when he has none. False when there is no relation to copy.
        /// </summary>
        public bool AddOrUpdateTrainingHappiness(sbyte value)
        {
            var address = Information.Relations?
                .Select(relation => relation.Address)
                .FirstOrDefault(relationAddress => ReadRelationType(relationAddress) == RelationKind.TrainingHappiness) ?? Address.Zero;
            var isNew = address == Address.Zero;
            if (isNew)
            {
                address = AddRelationRecord();
                if (address == Address.Zero)
                {
                    return false;
                }
            }

            var happiness = new TrainingHappinessRelation(address, GameContext);
            if (isNew)
            {
                happiness.ApplyConversion();
            }

            happiness.Level = value;
            return true;
        }

        /// <summary>
        /// Keeps the player's values, at the game's date, as a history point.
        /// </summary>
        public bool CreateCareerHistoryPoint() => ProgressStorage.CreatePlayerSnapshot(this);

        /// <summary>
        /// Gives the player the highest cohesion with his team. False when his team keeps no
        /// cohesion for him.
        /// </summary>
        public bool ImproveTeamCohesion() => SetTeamCohesion(sbyte.MaxValue);

        /// <summary>
        /// Gives the player the lowest cohesion with his team.
        /// </summary>
        public bool DestroyTeamCohesion() => SetTeamCohesion(sbyte.MinValue);

        private bool SetTeamCohesion(sbyte value)
        {
            var teamAddress = TeamAddress;
            if (!teamAddress.IsValidPointer())
            {
                return false;
            }

            var cohesion = new Team(teamAddress, Context).Cohesion.FirstOrDefault(item => item.ItemDatabaseId == ID);
            if (cohesion == null)
            {
                return false;
            }

            cohesion.Value = value;
            return true;
        }

        private RelationKind ReadRelationType(Address relationAddress)
        {
            return (RelationKind)Context.Status.ReadByte(relationAddress + FieldOffsets2.RelationOffsets.RelationType);
        }

        /// <summary>
        /// A new record at the end of the player's relations, a copy of the first one; zero when
        /// he has none to copy or the game's memory gives no room.
        /// </summary>
        private Address AddRelationRecord()
        {
            var relations = Information.Relations;
            var first = relations?.FirstOrDefault();
            return first == null ? Address.Zero : relations.CloneObject(first);
        }
    }
}
