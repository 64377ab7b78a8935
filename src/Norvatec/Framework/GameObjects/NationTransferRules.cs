using Norvatec.Framework;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
	/// <summary>
	/// Both lists are rebuilt from FieldOffsets2.lsh offsets on every access, and nothing is
	/// cached.
	/// </summary>
	internal class NationTransferRules : BaseObject
	{
		internal ObjectMemoryList<TransferWindowRule> TransferWindowRules => new ObjectMemoryList<TransferWindowRule>(Address + FieldOffsets2.lsh.cut, 0, Context);

		internal ObjectMemoryList<WorkPermitRule> WorkPermitRules => new ObjectMemoryList<WorkPermitRule>(Address + FieldOffsets2.lsh.cuu, 0, Context);

		public NationTransferRules(Address address, IGameEntity entity)
			: base(address, entity)
		{
		}
	}
}
