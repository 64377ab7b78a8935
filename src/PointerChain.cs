using System.Collections.Generic;
using Norvatec.Framework.IO;

/// <summary>
/// A multi-level pointer: a start address and the offsets added after each pointer followed.
/// Every read of FinalAddress or LastAddress follows the chain again in the target's memory.
/// </summary>
internal partial class PointerChain
{
	private readonly List<int> offsets = new List<int>();

	protected readonly MemoryAccessor memory;

	internal PointerChain(Address address, MemoryAccessor memory)
	{
		this.BaseAddress = address;
		this.memory = memory;
	}

	internal Address BaseAddress { get; }

	internal void AddOffset(int offset)
	{
		this.offsets.Add(offset);
	}

	/// <summary>
	/// The start address with, for each offset in order, the pointer stored at the current
	/// address read and the offset added to it. Without offsets, the start address itself.
	/// </summary>
	internal Address FinalAddress
	{
		get
		{
			Address address = this.BaseAddress;
			foreach (int offset in this.offsets)
			{
				address = this.memory.ReadPointer(address) + offset;
			}

			return address;
		}
	}

	/// <summary>
	/// The pointer stored at FinalAddress: where the chain's last link points.
	/// </summary>
	internal Address LastAddress => this.memory.ReadPointer(this.FinalAddress);
}
