using Norvatec.Framework;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
	internal class NationRules : BaseObject
	{
		/// <summary>
		/// A new list wrapper is built on every access, so nothing is cached between reads.
		/// </summary>
		internal ObjectMemoryList<DisciplineRules> Discipline => new ObjectMemoryList<DisciplineRules>(Address + FieldOffsets2.lsg.cuf, 0, Context);

		internal NationTransferRules Transfers
		{
			get
			{
				Address address = Context.Status.dzm(Address + FieldOffsets2.lsg.cuh);
				// Returns null when the pointer is zero or fails IsValidPointer. The body returns
				// at once, so it runs at most one time.
				while (!(address == Address.Zero) && address.IsValidPointer())
				{
					return new NationTransferRules(address, Context);
				}
				return null;
			}
		}

		public NationRules(Address address, IGameEntity entity)
			: base(address, entity)
		{
		}
	}
}
