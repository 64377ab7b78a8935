using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.Contracts;
using Norvatec.Framework.GameObjects.Relations.Enums;
using Norvatec.Framework.IO;

namespace DordaNix.Tests
{
    public class GameObjectTests
    {
        private static readonly Address PlayerAddress = (Address)0x1000;

        private static (ArrayMemory Memory, TestPlatform Platform, GameContext Game) OpenGame()
        {
            FrameworkLog.Initialize(false);
            var memory = new ArrayMemory(1 << 16);
            var platform = new TestPlatform(memory);
            return (memory, platform, new GameContext(platform, memory));
        }

        [Fact]
        public void OlderObjectFieldIsReadAndWrittenWhereItsTableLaysItOut()
        {
            var (memory, _, game) = OpenGame();
            var player = new Player(PlayerAddress, game);

            player.Height = 185;

            Assert.Equal(185, player.Height);
            Assert.Equal(185, memory.ReadInt16(PlayerAddress + new GameIdTable().lrh.dar));
            // Heights outside 120..230 are clamped when written.
            player.Height = 250;
            Assert.Equal(230, player.Height);
        }

        [Fact]
        public void PlayerIsValidOnlyWithinItsAbilityAndHeightRulesAndMatchingIds()
        {
            var (memory, _, game) = OpenGame();
            var table = new GameIdTable();
            var player = new Player(PlayerAddress, game) { CurrentAbility = 150, PotentialAbility = 170, Height = 180 };
            memory.WriteInt32(42, PlayerAddress);
            memory.WriteInt32(42, PlayerAddress + table.lrh.dax);

            Assert.True(player.IsValid());

            player.CurrentAbility = 501;
            Assert.False(player.IsValid());
            player.CurrentAbility = 150;

            memory.WriteInt32(41, PlayerAddress + table.lrh.dax);
            Assert.False(player.IsValid());
        }

        [Fact]
        public void BaseObjectsAreEqualByAddressAndReachPropertiesByPath()
        {
            var (_, _, game) = OpenGame();
            var player = new Player(PlayerAddress, game) { Height = 190 };

            Assert.True(player == new Player(PlayerAddress, game));
            Assert.False(player == new Player(PlayerAddress + 8, game));
            Assert.Equal((short)190, player.GetPropertyValue("Height"));
            Assert.Null(player.GetPropertyValue("NoSuchProperty"));
        }

        [Fact]
        public void GameContextNoticesWhenAnotherSaveIsLoaded()
        {
            var (_, platform, game) = OpenGame();

            Assert.False(game.IsInvalidOrChanged());
            Assert.Equal(new DateTime(2024, 7, 1), game.CurrentDate);

            platform.SaveId = 8;
            Assert.True(game.HasChanged());
            Assert.True(game.IsInvalidOrChanged());
        }

        [Fact]
        public void PlayersLoanIsListedAmongHisContractsWithOneLayoutUnderBothNames()
        {
            var (memory, _, game) = OpenGame();
            Address others = 0x2000, loan = 0x3000, team = 0x4000;
            var player = new Player(PlayerAddress, game) { OtherContracts = new OtherContracts(others, game) };
            player.OtherContracts.Loan = new LoanContract(loan, game);
            memory.WritePointer(team, loan + BaseObject.Cc.TEAM_ADDRESS);

            Assert.True(player.HasLoanContract);
            var listed = Assert.IsType<LoanContract>(Assert.Single(player.Contracts));
            Assert.Equal(loan, listed.Address);
            Assert.Equal(team, listed.TeamPointer);
            Assert.Equal(listed.TeamAddress, listed.TeamPointer);
        }

        /// <summary>The player's relation list, its records laid out at first, 40 bytes each.</summary>
        private static RelationList WriteRelations(ArrayMemory memory, Player player, Address first, params RelationType[] types)
        {
            var table = new GameIdTable();
            Address information = 0x2000, header = information + (int)table.PersonInformationFields.Relations;
            memory.WritePointer(information, player.RecordAddress + table.PersonFields.Information.Resolve(player));
            memory.WritePointer(first, header);
            memory.WritePointer(first + types.Length * 40, header + memory.PointerSize);
            for (var index = 0; index < types.Length; index++)
                memory.WriteByte((byte)types[index], first + index * 40 + table.RelationOffsets.DataType);
            return player.Information.Relations;
        }

        [Fact]
        public void InternationalRetirementTakesAFreeRelationAndGivesItBackAsALikedClub()
        {
            var (memory, _, game) = OpenGame();
            var table = new GameIdTable();
            var player = new Player(PlayerAddress, game) { ContractAddress = 0x2800 };
            Address first = 0x3000, team = 0x4000, club = 0x5000;
            memory.WritePointer(team, (Address)0x2800 + table.lqo.cjz);
            memory.WritePointer(club, team + table.Team.Club);
            WriteRelations(memory, player, first, (RelationType)0x99);

            player.HasInternationalRetirement = true;

            Assert.True(player.HasInternationalRetirement);
            Assert.Equal((byte)RelationType.RetiredFromInternationalFootball, memory.ReadByte(first + table.RelationOffsets.DataType));

            player.HasInternationalRetirement = false;

            var liked = Assert.IsType<Norvatec.Framework.GameObjects.Relations.Persons.LikesClubRelation>(Assert.Single(player.Information.Relations));
            Assert.Equal(club, liked.ObjectAddress);
            Assert.Equal((byte)1, memory.ReadByte(first + FieldOffsets2.RelationOffsets.Level));
            Assert.Equal((byte)RelationObjectType.Club, memory.ReadByte(first + FieldOffsets2.RelationOffsets.ObjectType));
        }

        [Fact]
        public void RelationSubtypeIsTheLevelOfItsKindAndSurvivesItsValue()
        {
            var (memory, _, game) = OpenGame();
            Address first = 0x3000;
            var relations = WriteRelations(memory, new Player(PlayerAddress, game), first, RelationType.FormedAtClub, RelationType.RivalClub);
            memory.WriteByte(2, first + FieldOffsets2.RelationOffsets.Level);

            Assert.Equal(RelationSubType.FormedAtClub_0_21, relations[0].SubType);
            Assert.Equal(RelationSubType.RivalClub, relations[1].SubType);
            // A subtype of another kind is refused.
            relations[0].SubType = RelationSubType.FormedAtCountry_18_23;
            Assert.Equal(RelationSubType.FormedAtClub_0_21, relations[0].SubType);

            var country = relations[0].CreateSubTypeRelation(RelationSubType.FormedAtCountry_18_23);
            country.Value = 1;

            Assert.IsType<Norvatec.Framework.GameObjects.Relations.Persons.FormedAtCountryRelation>(country);
            Assert.Equal(RelationSubType.FormedAtCountry_18_23, country.SubType);
            Assert.Equal((byte)RelationType.FormedAtCountry, memory.ReadByte(first + FieldOffsets2.RelationOffsets.RelationType));
        }

        [Fact]
        public void CompetitionRulesListTheirStagesEachMadeAsItsKind()
        {
            var (memory, _, game) = OpenGame();
            Address rules = 0x2000, slots = 0x2800, stage = 0x3000, vtable = 0x4008, locator = 0x5000;
            Address list = rules + (int)new GameIdTable().lss.cip;
            memory.WritePointer(slots, list);
            memory.WritePointer(slots + memory.PointerSize, list + memory.PointerSize);
            memory.WritePointer(stage, slots);
            // The stage's class name, which the stage factory reads through the vtable.
            memory.WritePointer(vtable, stage);
            memory.WritePointer(locator, vtable - memory.PointerSize);
            Address descriptor = locator + 0x100;
            memory.WriteInt32((int)descriptor.ToInt64(), locator + 12);
            memory.WriteInt32((int)locator.ToInt64(), locator + 20);
            memory.WriteBytes(System.Text.Encoding.ASCII.GetBytes("class LEAGUE_STAGE\0"), descriptor + 2 * memory.PointerSize);

            var stages = new CompetitionRules(rules, game).Stages;

            Assert.Equal(1, stages.Count);
            Assert.IsType<Norvatec.Framework.GameObjects.CompetitionStages.LeagueStage>(stages[0]);
            Assert.Null(stages[0].PrizeMoney);
        }
    }
}
