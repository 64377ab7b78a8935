/*
 * Holds a named team formation that is stored as XML: a name and eleven positions. It also keeps a
 * best-team list, which is not serialized, that pairs each player address with a slot index into
 * those positions. The two rating methods read that list.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;
using Pos = Norvatec.Framework.GameObjects.EnumPlayerPositions;

namespace Norvatec.Framework.Scouting
{
	[XmlRoot("Tatic")]
	public class Formation
	{
		[XmlElement("Name")]
		public string TaticName {get;set;}

		[XmlElement("Positions")]
		public Pos[] FormationPositions {get;set;} = new Pos[11];

		[XmlIgnore]
		private List<KeyValuePair<Address, short>> bestTeam = new List<KeyValuePair<Address, short>>();

		public Pos GetPosition(int index) => FormationPositions[index];

		[XmlIgnore]
		public List<KeyValuePair<Address, short>> BestTeam
		{
			get { return bestTeam; }
			set { bestTeam = value; }
		}

		/// <summary>
		/// Calculates the average rating of the best team over the eleven positions
		/// </summary>
		internal double ComputeAverageRating(Dictionary<Address, List<PlayerPositionalRating>> playerRatingsInTeam, IGameEntity a)
		{
			double p = 0;

			for (int e = 0; e < bestTeam.Count; e++)
			{
				Player player = new Player(bestTeam[e].Key, a);
				// Picks the first rating entry whose best position equals the position of the
				// player's assigned slot.
				p += playerRatingsInTeam[bestTeam[e].Key].Find(s=> s.ActualBestPos == GetPosition(bestTeam[e].Value)).ActualRating;
			}

			// Always divides by 11, so a team with fewer entries scores lower. For example, ten
			// players totalling 700 average about 63.6.
			return p / 11;
		}

		internal double ComputeRatingAtPosition(short position, IGameEntity a)
		{
			double d = 0;
			for (int i = 0; i < bestTeam.Count; i++)
			{
				KeyValuePair<Address, short> data = bestTeam[i];
				// If several entries share this slot, the last one wins. With no match, the result
				// stays 0.
				if (data.Value == position)
				{
					Player p = new Player(data.Key, a);
					d = p.GetPositionalRating(GetPosition(data.Value)).ActualRating;
				}
			}

			return d;
		}
		
		public override string ToString() => TaticName;
	}
}
