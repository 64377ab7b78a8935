namespace Norvatec.Framework.GameObjects
{
    internal partial class AbstractClub
    {
        /// <summary>
        /// The six supporter-type shares, beside the supporters profile in the second detail block.
        /// </summary>
        public SupportersProfileDistribution SupportersProfileDistribution
        {
            get
            {
                return new SupportersProfileDistribution(this.ClubDetail2Address + (int)base.Schema.lql.SupportersProfileDistribution, this.GameContext);
            }
        }
    }
}
