/*
 * Wraps one round's block of ties, whose own address is the start of an inline tie array; Ties
 * reads it into a new list on each access.
 */
using System.Linq;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.CompetitionStages
{
	internal class RoundTiesContainer : BaseObject
	{
		public RoundTiesContainer(Address memoryAddress, FmGameContext gameContext) : base(memoryAddress,
			gameContext)
		{
		}

		public System.Collections.Generic.List<RoundTie> Ties => new ArrayPointer<RoundTie>(MemoryAddress,0,GameContext).ToList();
	}
}
