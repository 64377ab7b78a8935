/*
 * Reads and writes 32-bit stadium values at the stadium's address plus a caller-given offset. The
 * layout picks plain storage, none, or a scrambled form. That form is built from NOTs, a rotation
 * keyed on the field address, a fixed rotation and an XOR constant, and gco applies these steps in
 * reverse.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;

class StadiumAccessor
{
	private Stadium stadium;

	// Constructors
	internal StadiumAccessor(Stadium stadium)
	{
		this.stadium = stadium;
		return;
	}

	// Methods declarations
	internal int GetStadiumValue(int offset)
	{
		MethodBodyLayout layout = stadium.Context.mes.lps.bia.lro;
		if (layout.Body == ResultKind.Plain)
			return stadium.Context.mey.dzl(stadium.Address + offset);
		// None yields -1, the same as a plain stored -1.
		if (layout.Body == ResultKind.None)
			return -1;
		PackedState state = default(PackedState);
		state.Word0 = stadium.Context.mey.dzp(stadium.Address + offset);
		state.Word1 = (uint)(stadium.Address + offset).ToInt32();
		state.Word0 = BitExtensions.Not(state.Word0);
		// Masking with 31 gives a 0-31 count that fits a 32-bit rotation; an address ending in hex
		// 45 gives 5.
		state.Word1 = BitExtensions.And(state.Word1, 31);
		state.Word2 = (uint)state.Word1Low8;
		state.Word0 = BitExtensions.RotateLeft(state.Word0, (int)state.Word2Low8);
		state.Word0 = BitExtensions.Not(state.Word0);
		// gco pairs this with RotateLeft by 31, after XORing the same constant first, so both
		// constants must change together.
		state.Word0 = BitExtensions.RotateRight(state.Word0, 31);
		state.Word0 = BitExtensions.Xor(state.Word0, 1851930169u);
		return (int)state.Word0;
	}

	/// <summary>
	/// Writes value so that GetStadiumValue(offset) reads it back: the getter's steps run
	/// backwards. Nothing is written when the layout marks the field None.
	/// </summary>
	internal void gco(int offset, int value)
	{
		MethodBodyLayout layout = stadium.Context.mes.lps.bia.lro;
		if (layout.Body == ResultKind.Plain)
		{
			stadium.Context.mey.ear(value, stadium.Address + offset);
			return;
		}
		if (layout.Body == ResultKind.None)
			return;
		PackedState state = default(PackedState);
		state.Word0 = (uint)value;
		state.Word1 = (uint)(stadium.Address + offset).ToInt32();
		state.Word1 = BitExtensions.And(state.Word1, 31);
		state.Word2 = (uint)state.Word1Low8;
		state.Word0 = BitExtensions.Xor(state.Word0, 1851930169u);
		state.Word0 = BitExtensions.RotateLeft(state.Word0, 31);
		state.Word0 = BitExtensions.Not(state.Word0);
		state.Word0 = BitExtensions.RotateRight(state.Word0, (int)state.Word2Low8);
		state.Word0 = BitExtensions.Not(state.Word0);
		stadium.Context.mey.ear((int)state.Word0, stadium.Address + offset);
	}
}
