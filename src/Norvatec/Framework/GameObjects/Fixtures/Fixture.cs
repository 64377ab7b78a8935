/*
 * Presents one fixture stored in the savegame stream, reading and writing each field at a fixed
 * offset from MemoryAddress through GameContext.SavegameStream. Most getters read the stream on
 * every access, while Date and Competition keep a cached value. Each setter writes its own record
 * and then repeats the same assignment on every fixture handed to AddReferences, so linked copies
 * of the fixture change together. Propagation only reaches fixtures registered before the setter
 * runs. GetSignature and ToDebugString combine the read values into text describing the fixture.
 */
using Norvatec.Framework.GameObjects.Enums;
using Norvatec.Framework.IO;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Norvatec.Framework.GameObjects.Fixtures
{
    class Fixture : BaseObject
    {
        /// <summary>
        /// Fixtures that receive every value written through a setter here; it starts empty, so
        /// until AddReferences runs, writes touch only this record.
        /// </summary>
        private IEnumerable<Fixture> referenceFixtures;
        /// <summary>
        /// Cached Date; null means the next read goes to the stream.
        /// </summary>
        private DateTime? date;
        /// <summary>
        /// Cached once from FixtureName and never cleared, so a later change to the stored name is
        /// not picked up.
        /// </summary>
        private League competition;

        public Fixture(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext)
        {
            this.referenceFixtures = Enumerable.Empty<Fixture>();
        }

        public Team HomeTeam
        {
            get
            {
                var pointerValue = this.GameContext.SavegameStream.ReadPointer(this.MemoryAddress + AddressesOffset.Fixture.HomeTeamRef);
                return new Team(pointerValue, this.GameContext);
            }
            set
            {
                // A null team leaves the stored pointer unchanged, and the null is still passed on
                // to the references, which also skip their writes.
                if (value != null)
                {
                    this.GameContext.SavegameStream.WritePointer(value.MemoryAddress, this.MemoryAddress + AddressesOffset.Fixture.HomeTeamRef);
                }

                this.referenceFixtures.ForEach(x => x.HomeTeam = value);
            }
        }

        public Team AwayTeam
        {
            get
            {
                var pointerValue = this.GameContext.SavegameStream.ReadPointer(this.MemoryAddress + AddressesOffset.Fixture.AwayTeamRef);
                return new Team(pointerValue, this.GameContext);
            }
            set
            {
                if (value != null)
                {
                    this.GameContext.SavegameStream.WritePointer(value.MemoryAddress, this.MemoryAddress + AddressesOffset.Fixture.AwayTeamRef);
                }

                this.referenceFixtures.ForEach(x => x.AwayTeam = value);
            }
        }

        public League Competition
        {
            get
            {
                // Only a non-null result is kept; if there is no fixture name, every read tries
                // again.
                if (this.competition is null)
                {
                    this.competition = this.FixtureName?.Competition;
                }

                return this.competition;
            }
        }

        public FixtureName? FixtureName
        {
            get
            {
                var fixtureNamePointer = this.GameContext.SavegameStream.ReadPointer(this.MemoryAddress + AddressesOffset.Fixture.FixtureName);
                // An invalid pointer means the fixture has no name record, so null is returned
                // instead of wrapping the address.
                if (fixtureNamePointer.IsValidPointer())
                {
                    return new FixtureName(fixtureNamePointer, this.GameContext);
                }

                return null;
            }
        }

        public Stadium? Stadium
        {
            get
            {
                var stadiumPointer = this.GameContext.SavegameStream.ReadPointer(this.MemoryAddress + AddressesOffset.Fixture.Stadium);
                if (stadiumPointer.IsValidPointer())
                {
                    return new Stadium(stadiumPointer, this.GameContext);
                }

                return null;
            }
            set
            {
                if (value != null)
                {
                    this.GameContext.SavegameStream.WritePointer(value.MemoryAddress, this.MemoryAddress + AddressesOffset.Fixture.Stadium);
                }

                this.referenceFixtures.ForEach(x => x.Stadium = value);
            }
        }

        public SubstitutionRulesType SubstitutionRules
        {
            get
            {
                return (SubstitutionRulesType)this.GameContext.SavegameStream.ReadByte(this.MemoryAddress + AddressesOffset.Fixture.SubstitutionRules);
            }
            set
            {
                this.GameContext.SavegameStream.WriteByte((byte)value, this.MemoryAddress + AddressesOffset.Fixture.SubstitutionRules);
                this.referenceFixtures.ForEach(x => x.SubstitutionRules = value);
            }
        }

        public DateTime MaxEndDate
        {
            get
            {
                return this.GameContext.SavegameStream.ReadInt64TimeTicks(this.MemoryAddress + AddressesOffset.Fixture.MaxEndDate);
            }
        }

        public DateTime Date
        {
            get
            {
                if (this.date is null)
                {
                    this.date = this.GameContext.SavegameStream.ReadInt64TimeTicks(this.MemoryAddress + AddressesOffset.Fixture.Date);
                }

                return this.date.Value;
            }
            set
            {
                // The written value is sent to the references before the cache is cleared, so the
                // next read of this fixture fetches what the stream actually holds.
                this.GameContext.SavegameStream.WriteInt64TimeTicksAndShowWarningIfNumberOfTicksAreDifferent(value, this.MemoryAddress + AddressesOffset.Fixture.Date);
                this.referenceFixtures.ForEach(x => x.Date = value);
                this.date = null;
            }
        }

        /// <summary>
        /// Stage, group and round are single bytes at fixed offsets 56, 57 and 58; none of them has
        /// a setter.
        /// </summary>
        public byte GroupIndex
        {
            get
            {
                return this.GameContext.SavegameStream.ReadByte(this.MemoryAddress + 57);
            }
        }

        public byte RoundNumberOrMatchNumber
        {
            get
            {
                return this.GameContext.SavegameStream.ReadByte(this.MemoryAddress + 58);
            }
        }

        public byte StageIndex
        {
            get
            {
                return this.GameContext.SavegameStream.ReadByte(this.MemoryAddress + 56);
            }
        }

        /// <summary>
        /// "Hides" the stadium that is assigned to the game (only) if it is actually the (previous) home team's stadium that is about to change. Nothing happens otherwise.
        /// The method will return the stadium that remains assigned to the game at the end of its execution.
        /// This is needed because in some cases HT == AT, initial_fixtures reference the same fixture as fixtures, and the game changes 
        /// the stadium of the audit_fixture along with the one in initial_fixture
        /// This is to make it clear that the stadium is something that is to the game and not the team (IMHO some logic should also be added to only allow unassigned stadiums hence).
        /// </summary>
        internal Stadium? UpdateStadiumIfItBelongedToChangedHomeTeam(Team? previousHomeTeam, Team? newHomeTeam)
        {
            // Example: old home team A plays at S1, the fixture is at S1 and new home team B plays
            // at S2, so the fixture moves to S2 and S2 is returned. If the fixture was at S3
            // instead, it stays at S3.
            var currentStadium = this.Stadium;
            // With no previous home team or no stadium assigned, there is nothing to compare, so
            // the current stadium is kept.
            if (previousHomeTeam is null || currentStadium is null)
            {
                return currentStadium;
            }

            // A new home team without a stadium never clears the assignment.
            var newStadium = newHomeTeam?.Stadium;
            if (newStadium is null)
            {
                return currentStadium;
            }

            // Compared with ==; the write goes through the Stadium setter and so also reaches
            // every reference fixture.
            if (previousHomeTeam.Stadium == currentStadium)
            {
                this.Stadium = newStadium;
                return newStadium;
            }

            return currentStadium;
        }

        internal override string ToDebugString()
        {
            return $"{this.Date} - {this.HomeTeam?.Name} vs {this.AwayTeam?.Name} - {this.FixtureName?.ToDebugString()} - {this.Stadium?.Name} - {this.SubstitutionRules} - RoundNumberOrMatchNumber: {this.RoundNumberOrMatchNumber} - StageIndex: {this.StageIndex} - Group: {this.GroupIndex}";
        }

        /// <summary>
        /// Hyphen-joined key built from stage, group, round, date ticks, competition id and team
        /// ids, for example "0-1-3-&lt;ticks&gt;-&lt;competition&gt;-&lt;home&gt;-&lt;away&gt;"; a
        /// missing competition gives an empty segment.
        /// </summary>
        internal virtual string GetSignature()
        {
            return $"{this.StageIndex}-{this.GroupIndex}-{this.RoundNumberOrMatchNumber}-{this.Date.Ticks}-{this.Competition?.Id}-{this.HomeTeam?.Id}-{this.AwayTeam?.Id}";
        }

        internal void AddReferences(IEnumerable<Fixture>? referenceFixtures)
        {
            // Null keeps the earlier list instead of clearing it, and a non-null list replaces the
            // earlier one.
            if (referenceFixtures is not null)
            {
                this.referenceFixtures = referenceFixtures;
            }
        }
    }
}
