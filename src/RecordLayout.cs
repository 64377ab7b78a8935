/*
 * Holds settable layout values that the loader reads in its constructor. Each address there is an
 * offset added to the lifecycle base meh.
 */
using System.Collections.Generic;
using Norvatec.Framework.IO;

internal class RecordLayout
{
	internal Address BaseAddress { get; set; }

	internal Address PrimaryAddress { get; set; }

	internal List<Address> EntryAddresses { get; set; }

	internal List<Address> ValueIndices { get; set; }

	internal Address SecondaryAddress { get; set; }

	internal Address ExtraAddress { get; set; }

	internal Address HeaderAddress { get; set; }

	internal Address OffsetAddress { get; set; }

	internal Address OptionalAddress { get; set; }

	internal Address TrailerAddress { get; set; }

	/// <summary>
	/// Must be non-null, because the loader calls Any() on it. An empty list leaves Slot6 null.
	/// </summary>
	internal List<Address> PendingAddresses { get; set; }

	internal Address LinkAddress { get; set; }

	internal int ByteCount { get; set; }

	public RecordLayout()
	{
	}
}
