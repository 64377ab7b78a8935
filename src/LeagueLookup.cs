/*
 * Reads and writes a league's 16-bit Position field at the league's address plus a layout offset.
 * The layout's descriptor picks one of three forms: stored plainly, absent, or stored scrambled
 * with bit rotations keyed on the field's own address. The getter undoes the scramble and the
 * setter reapplies it.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;

class LeagueLookup
{
	private League league;

	// Constructors
	internal LeagueLookup(League league)
	{
		this.league = league;
		return;
	}

	// Property declarations
	internal short Position
	{
		get
		{
			RecordLayout2 layout = league.Context.mes.lps.bia.lqw;
			if (layout.PrimaryDescriptor == ResultKind.Plain)
				return league.Context.mey.dzk(league.Address + layout.FieldOffsetH);
			// With no storage the getter returns -1, so a caller cannot tell this from a plain
			// stored -1.
			if (layout.PrimaryDescriptor == ResultKind.None)
				return -1;
			PackedState state = default(PackedState);
			// The rotation count is the field address masked to its low 4 bits, 0 to 15; for an
			// address ending in hex 3A it is 10, and a count of 0 leaves the value unrotated.
			state.Word1 = (uint)(league.Address + layout.FieldOffsetH).ToInt32();
			// Only the low 16 bits of this read are used, since every later step works on
			// Word0Low16.
			state.Word0 = (uint)league.Context.mey.dzj(league.Address + layout.FieldOffsetH);
			state.Word1 = BitExtensions.And(state.Word1, 15);
			state.Word2 = state.Word1;
			state.Word0Low16 = BitExtensions.RotateLeft(state.Word0Low16, (int)state.Word2Low8);
			state.Word0Low16 = BitExtensions.Not(state.Word0Low16);
			state.Word0Low16 = BitExtensions.RotateLeft(state.Word0Low16, 12);
			state.Word0Low16 = BitExtensions.Not(state.Word0Low16);
			state.Word0Low16 = BitExtensions.RotateLeft(state.Word0Low16, (int)state.Word2Low8);
			return (short)state.Word0Low16;
		}
		set
		{
			// The getter's steps run backwards: each rotation turns the other way, so the value
			// reads back as written at this address. None has no storage, so nothing is written.
			RecordLayout2 layout = league.Context.mes.lps.bia.lqw;
			Address target = league.Address + layout.FieldOffsetH;
			if (layout.PrimaryDescriptor == ResultKind.None)
				return;
			// The cast keeps the 16 bits of value; a Plain layout skips the block below and writes
			// those bits unchanged.
			ushort stored = (ushort)value;
			if (layout.PrimaryDescriptor != ResultKind.Plain)
			{
				PackedState state = default(PackedState);
				state.Word1 = (uint)target.ToInt32();
				state.Word0Low16 = stored;
				state.Word1 = BitExtensions.And(state.Word1, 15);
				state.Word2 = state.Word1;
				state.Word0Low16 = BitExtensions.RotateLeft(state.Word0Low16, (ushort)state.Word2Low8);
				state.Word0Low16 = BitExtensions.Not(state.Word0Low16);
				state.Word0Low16 = BitExtensions.RotateLeft(state.Word0Low16, (ushort)12);
				state.Word0Low16 = BitExtensions.Not(state.Word0Low16);
				state.Word0Low16 = BitExtensions.RotateLeft(state.Word0Low16, (ushort)state.Word2Low8);
				stored = state.Word0Low16;
			}
			league.Context.mey.eal((short)stored, target);
		}
	}
}
