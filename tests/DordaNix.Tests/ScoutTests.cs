using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Scouting;

namespace DordaNix.Tests
{
    public class ScoutTests
    {
        [Fact]
        public void APositionalRatingFollowsTheWeightsOfItsGeneralPosition()
        {
            var centreBack = new GeneralPosition(EnumPlayerGeneralPositions.CB);
            centreBack.TechnicalAttributes.Marking.Value = 60;
            centreBack.TechnicalAttributes.Tackling.Value = 40;
            centreBack.calculateMaxs();
            Scout.GeneralPositions = new List<GeneralPosition> { centreBack };

            var memory = new ArrayMemory(1 << 16);
            var player = new Player(1024, new GameContext(new TestPlatform(memory), memory));
            player.TechnicalAttributes.Marking = 15;
            player.TechnicalAttributes.Tackling = 10;
            player.TechnicalAttributes.Finishing = 20;   // weight 0: no part of the rating

            // (60 * 15 + 40 * 10) * 5 out of the most the weights give, (60 + 40) * 100
            Assert.Equal(65, player.GetPositionalRating(EnumPlayerPositions.DC).ActualRating);
        }
    }
}
