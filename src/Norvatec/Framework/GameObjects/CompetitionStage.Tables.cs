using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
	internal partial class CompetitionStage
	{
		/// <summary>
		/// The league table of a stage played as a league. A count outside 1 to 99 is taken as no
		/// table, and null is returned, as for Groups.
		/// </summary>
		public ObjectMemoryList<Standing> Standings
		{
			get
			{
				var standings = new ObjectMemoryList<Standing>(Address + (int) Schema.lst.Standings, 0, Context);
				var count = standings.Count;
				return count > 0 && count < 100 ? standings : null;
			}
		}

		/// <summary>
		/// The groups of a stage played in groups, each a stage of its own.
		/// </summary>
		public ObjectMemoryList<CompetitionGroupStage> Groups
		{
			get
			{
				var groups = new ObjectMemoryList<CompetitionGroupStage>(Address + (int) Schema.lst.Groups, 0, Context);
				var count = groups.Count;
				return count > 0 && count < 100 ? groups : null;
			}
		}
	}
}
