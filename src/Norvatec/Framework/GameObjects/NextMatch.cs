using System;
using Norvatec.Framework;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
	internal class NextMatch : BaseObject
	{
		public Club NextMatchOpponent
		{
			get
			{
				Address teamAddress = Context.Status.dzm(Address + FieldOffsets2.lsn.cuy);
				// The stored pointer is to a Team, and only its Club is exposed.
				return new Team(teamAddress, Context).Club;
			}
		}

		public DateTime NextMatchDate => Context.Status.dzi(Address + FieldOffsets2.lsn.cux, isDateTime: true, null);

		public League NextMatchCompetition
		{
			get
			{
				Address competitionAddress = Context.Status.dzm(Address + FieldOffsets2.lsn.cuz);
				// This takes two hops: first the competition pointer, then the league pointer held
				// at lsn.cva inside it. Both hops read memory on every access.
				Address leagueAddress = Context.Status.dzm(competitionAddress + FieldOffsets2.lsn.cva);
				return new League(leagueAddress, Context);
			}
		}

		public NextMatch(Address address, IGameEntity entity)
			: base(address, entity)
		{
		}
	}
}
