/*
 * Adds the goal counts of a played match to a Fixture, stored as signed bytes at offsets 100 and
 * 104 in the same record, and appends them to the text and signature of the fixture.
 */
using Norvatec.Framework.GameObjects.Enums;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.Fixtures
{
    class FixtureResult : Fixture
    {
        public FixtureResult(Address memoryAddress, GameContext gameContext)
            : base(memoryAddress, gameContext)
        {
        }

        public sbyte HomeTeamGoals
        {
            get
            {
                return this.GameContext.SavegameStream.ReadSByte(this.MemoryAddress + 100);
            }
            // Unlike the base setters, goal writes are not repeated on reference fixtures, so only
            // this record changes.
            set
            {
                this.GameContext.SavegameStream.WriteSByte(value, this.MemoryAddress + 100);
            }
        }

        public sbyte AwayTeamGoals
        {
            get
            {
                return this.GameContext.SavegameStream.ReadSByte(this.MemoryAddress + 104);
            }
            set
            {
                this.GameContext.SavegameStream.WriteSByte(value, this.MemoryAddress + 104);
            }
        }

        public override string ToString()
        {
            return $"{this.Date} - {this.HomeTeam} vs {this.AwayTeam} - {this.FixtureName} - {this.Stadium} - {this.SubstitutionRules} - RoundNumber: {this.RoundNumberOrMatchNumber} - StageIndex: {this.StageIndex} - Group: {this.GroupIndex} - Result: {this.HomeTeamGoals}-{this.AwayTeamGoals}";
        }

        /// <summary>
        /// Adds the score to the base key, so "&lt;base&gt;-2-1" differs from "&lt;base&gt;-1-1"
        /// and two fixtures alike except for the result still get different signatures.
        /// </summary>
        internal override string GetSignature()
        {
            var baseSignature = base.GetSignature();
            return $"{baseSignature}-{this.HomeTeamGoals}-{this.AwayTeamGoals}";
        }
    }

}
