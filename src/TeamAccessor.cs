/*
 * Reads and writes a team's 16-bit rating at the team's address plus a layout offset. The layout
 * marks the rating plain, absent or scrambled. The scrambled form uses two XOR keys built from
 * constant sums, a fixed rotation by 2, a NOT and a rotation keyed on the field address. The
 * setter runs these steps in reverse.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;

class TeamAccessor
{
	private Team team;

	// Constructors
	internal TeamAccessor(Team team)
	{
		this.team = team;
		return;
	}

	// Property declarations
	internal short TeamRating
	{
		get
		{
			TimingBlock layout = team.Context.mes.lps.bia.lrv;
			if (layout.Subblock == ResultKind.Plain)
				return team.Context.mey.dzk(team.Address + layout.BaseH);
			// None yields -1, the same as a plain stored -1.
			if (layout.Subblock == ResultKind.None)
				return -1;
			PackedState state = default(PackedState);
			state.Word2 = (uint)(team.Address + layout.BaseH).ToInt32();
			// Only the low 16 bits of each constant sum act as an XOR key, and the setter rebuilds
			// both sums, so they must change in step.
			state.Word0 = 3892290063u;
			state.Word0 = state.Word0 + 402698783u;
			state.Word1 = (uint)team.Context.mey.dzj(team.Address + layout.BaseH);
			// The count is the address's low 4 bits, 0 to 15; an address ending in hex 1C gives
			// 12.
			state.Word2 = BitExtensions.And(state.Word2, 15);
			state.Word1Low16 = BitExtensions.Xor(state.Word1Low16, (uint)state.Word0Low16);
			state.Word0 = 3276145935u;
			state.Word0 = state.Word0 + 1018878493u;
			state.Word1Low16 = BitExtensions.RotateLeft(state.Word1Low16, (ushort)2);
			state.Word1Low16 = BitExtensions.Xor(state.Word1Low16, (uint)state.Word0Low16);
			state.Word1Low16 = BitExtensions.Not(state.Word1Low16);
			state.Word1Low16 = BitExtensions.RotateLeft(state.Word1Low16, (int)state.Word2Low8);
			return (short)state.Word1Low16;
		}
		set
		{
			// The getter's steps in reverse order, each undone: the rotations turn the other way
			// and the XOR keys are the same. None has no storage, so nothing is written.
			TimingBlock layout = team.Context.mes.lps.bia.lrv;
			if (layout.Subblock == ResultKind.Plain)
			{
				team.Context.mey.eal(value, team.Address + layout.BaseH);
				return;
			}
			if (layout.Subblock == ResultKind.None)
				return;
			PackedState state = default(PackedState);
			state.Word2 = (uint)(team.Address + layout.BaseH).ToInt32();
			state.Word2 = BitExtensions.And(state.Word2, 15);
			// Encoding starts with the address rotation because it was the getter's final step.
			state.Word1Low16 = (ushort)value;
			state.Word1Low16 = BitExtensions.RotateLeft(state.Word1Low16, (ushort)state.Word2Low8);
			state.Word1Low16 = BitExtensions.Not(state.Word1Low16);
			state.Word0 = 3276145935u;
			state.Word0 = state.Word0 + 1018878493u;
			state.Word1Low16 = BitExtensions.Xor(state.Word1Low16, (uint)state.Word0Low16);
			state.Word1Low16 = BitExtensions.RotateLeft(state.Word1Low16, 2);
			state.Word0 = 3892290063u;
			state.Word0 = state.Word0 + 402698783u;
			state.Word1Low16 = BitExtensions.Xor(state.Word1Low16, (uint)state.Word0Low16);
			team.Context.mey.eal((short)state.Word1Low16, team.Address + layout.BaseH);
		}
	}
}
