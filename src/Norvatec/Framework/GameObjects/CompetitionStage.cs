/*
 * Wraps one competition stage and gives its prize-money record only when Standings is non-null and
 * non-empty, otherwise null.
 */
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
	internal partial class CompetitionStage : BaseObject
	{
		public CompetitionStage(Address a, IGameEntity context) : base(a, context)
		{
		}

		public CompetitionStagePrizeMoney PrizeMoney
		{
			get
			{
				var standings = Standings;

				if (standings == null || standings.Count <= 0) return null;

				return new CompetitionStagePrizeMoney(Context.Status.dzm(Address + (int) Schema.lst.cix), Context);
			}
		}
	}
}
