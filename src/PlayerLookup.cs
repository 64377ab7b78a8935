/*
 * Reads and writes a player's two 16-bit ratings, and reads its asking value, at the player's
 * address plus offsets from the player layout. For each rating the layout says whether it is
 * stored plainly, absent or scrambled. The scrambled form mixes a fixed XOR key, a fixed rotation
 * and a rotation keyed on the field address. Each setter applies the getter's steps in reverse, so
 * a written value reads back unchanged. The asking value has no such check and goes through
 * CurrencyConverter.ConvertToLocalAmount.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;
using System.Reflection;

class PlayerLookup
{
	private Player player;

	// Constructors
	internal PlayerLookup(Player player)
	{
		this.player = player;
		return;
	}

	// Property declarations
	[Obfuscation(Feature = "encryptmethod", Exclude = false)]
	internal short PrimaryRating
	{
		get
		{
			NativeLayout layout = player.Context.mes.lps.bia.lrh;
			if (layout.ControlTable == ResultKind.Plain)
				return player.Context.mey.dzk(player.Address + (int)layout.RecordNext);
			// None yields -1, which a plain stored -1 also yields.
			if (layout.ControlTable == ResultKind.None)
				return -1;
			int offset = (int)layout.RecordNext;
			PackedState state = default(PackedState);
			// Word2 holds the field address until it is masked to a 0-15 rotation count; for an
			// address ending in hex 27 the count is 7.
			state.Word2 = (uint)(player.Address + offset).ToInt32();
			// Only the low 16 bits of this sum serve as the first XOR key; the setter rebuilds the
			// same sum, so the two must be changed together.
			state.Word0 = 3875512847u;
			state.Word0 = state.Word0 + 419475999u;
			state.Word1 = (uint)player.Context.mey.dzj(player.Address + offset);
			state.Word2 = BitExtensions.And(state.Word2, 15);
			state.Word1Low16 = BitExtensions.Xor(state.Word1Low16, (uint)state.Word0Low16);
			// Word0 is reused for the second key, which likewise must match the one built in the
			// setter.
			state.Word0 = 2428699919u;
			state.Word0 = state.Word0 + 1866324509u;
			state.Word1Low16 = BitExtensions.RotateLeft(state.Word1Low16, (ushort)2);
			state.Word1Low16 = BitExtensions.Xor(state.Word1Low16, (uint)state.Word0Low16);
			state.Word1Low16 = BitExtensions.Not(state.Word1Low16);
			state.Word1Low16 = BitExtensions.RotateLeft(state.Word1Low16, (int)state.Word2Low8);
			return (short)state.Word1Low16;
		}
		set
		{
			// The getter's steps undone in reverse order: each rotation turned the other way (the
			// ushort-count RotateLeft turns left, the int-count one right), each XOR and NOT
			// repeated. None writes nothing.
			NativeLayout layout = player.Context.mes.lps.bia.lrh;
			if (layout.ControlTable == ResultKind.Plain)
			{
				player.Context.mey.eal(value, player.Address + (int)layout.RecordNext);
				return;
			}
			if (layout.ControlTable == ResultKind.None)
				return;
			int offset = (int)layout.RecordNext;
			PackedState state = default(PackedState);
			state.Word2 = (uint)(player.Address + offset).ToInt32();
			state.Word2 = BitExtensions.And(state.Word2, 15);
			// Encoding starts from the value's 16 bits with the address rotation, since that was
			// the getter's final step.
			state.Word1Low16 = (ushort)value;
			state.Word1Low16 = BitExtensions.RotateLeft(state.Word1Low16, (ushort)state.Word2Low8);
			state.Word1Low16 = BitExtensions.Not(state.Word1Low16);
			state.Word0 = 2428699919u;
			state.Word0 = state.Word0 + 1866324509u;
			state.Word1Low16 = BitExtensions.Xor(state.Word1Low16, (uint)state.Word0Low16);
			state.Word1Low16 = BitExtensions.RotateLeft(state.Word1Low16, 2);
			state.Word0 = 3875512847u;
			state.Word0 = state.Word0 + 419475999u;
			state.Word1Low16 = BitExtensions.Xor(state.Word1Low16, (uint)state.Word0Low16);
			player.Context.mey.eal((short)state.Word1Low16, player.Address + offset);
		}
	}

	[Obfuscation(Feature = "encryptmethod", Exclude = false)]
	internal short SecondaryRating
	{
		get
		{
			NativeLayout layout = player.Context.mes.lps.bia.lrh;
			if (layout.DataTable == ResultKind.Plain)
				return player.Context.mey.dzk(player.Address + (int)layout.RecordPrev);
			if (layout.DataTable == ResultKind.None)
				return -1;
			int offset = (int)layout.RecordPrev;
			PackedState state = default(PackedState);
			// Word0 keeps the address, then its 0-15 mask, through the whole decode, because Word2
			// is borrowed for the XOR key and refilled from Word0.
			state.Word0 = (uint)(player.Address + offset).ToInt32();
			state.Word1 = (uint)player.Context.mey.dzj(player.Address + offset);
			state.Word0 = BitExtensions.And(state.Word0, 15);
			state.Word2 = state.Word0;
			state.Word1Low16 = BitExtensions.RotateLeft(state.Word1Low16, (int)state.Word2Low8);
			// Only the sum's low 16 bits are the XOR key; the setter uses the same sum.
			state.Word2 = 3276186127u;
			state.Word2 = state.Word2 + 1018800432u;
			state.Word1Low16 = BitExtensions.Xor(state.Word1Low16, (uint)state.Word2Low16);
			// The last rotation reads Word2Low8, so Word2 must be restored to the count first;
			// otherwise the key's low byte would be used as the count.
			state.Word2 = state.Word0;
			state.Word1Low16 = BitExtensions.RotateLeft(state.Word1Low16, 11);
			state.Word1Low16 = BitExtensions.Not(state.Word1Low16);
			state.Word1Low16 = BitExtensions.RotateLeft(state.Word1Low16, (ushort)state.Word2Low8);
			return (short)state.Word1Low16;
		}
		set
		{
			// The getter undone the same way as PrimaryRating's.
			NativeLayout layout = player.Context.mes.lps.bia.lrh;
			if (layout.DataTable == ResultKind.Plain)
			{
				player.Context.mey.eal(value, player.Address + (int)layout.RecordPrev);
				return;
			}
			if (layout.DataTable == ResultKind.None)
				return;
			int offset = (int)layout.RecordPrev;
			PackedState state = default(PackedState);
			state.Word0 = (uint)(player.Address + offset).ToInt32();
			state.Word0 = BitExtensions.And(state.Word0, 15);
			// Word2 holds the count for the first rotation, holds the key, then is refilled from
			// Word0 for the last rotation.
			state.Word2 = state.Word0;
			state.Word1Low16 = (ushort)value;
			state.Word1Low16 = BitExtensions.RotateLeft(state.Word1Low16, (int)state.Word2Low8);
			state.Word1Low16 = BitExtensions.Not(state.Word1Low16);
			state.Word1Low16 = BitExtensions.RotateLeft(state.Word1Low16, (ushort)11);
			state.Word2 = 3276186127u;
			state.Word2 = state.Word2 + 1018800432u;
			state.Word1Low16 = BitExtensions.Xor(state.Word1Low16, (uint)state.Word2Low16);
			state.Word2 = state.Word0;
			state.Word1Low16 = BitExtensions.RotateLeft(state.Word1Low16, (ushort)state.Word2Low8);
			player.Context.mey.eal((short)state.Word1Low16, player.Address + offset);
		}
	}

	/// <summary>
	/// The asking value, a plain 4-byte amount at AskValue of the player layout, in the game's
	/// currency like Player.Value and converted the same way.
	/// </summary>
	internal long AskValue
	{
		get
		{
			NativeLayout layout = player.Context.mes.lps.bia.lrh;
			// Unlike the ratings, there is no ResultKind check: the amount is read with dzl at the
			// layout offset and passed to the converter with false.
			return CurrencyConverter.ConvertToLocalAmount(player.Context.mey.dzl(player.Address + layout.AskValue), false);
		}
	}

	/// <summary>
	/// Returns AskValue, so each access reads the field again.
	/// </summary>
	internal long mhq => AskValue;
}
