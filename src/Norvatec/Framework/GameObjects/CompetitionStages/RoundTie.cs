/*
 * Maps one cup tie as a fixed-layout record in game memory; every property reads or writes
 * directly at a byte offset from the tie's address, so nothing is cached and each set takes effect
 * at once. The home side uses offsets 0 to 5 and 24 to 27, the away side 8 to 13 and 28 to 31,
 * each with two 16-bit indices, goal bytes and a result byte.
 */
using Norvatec.Framework.IO;
using System.Text;

namespace Norvatec.Framework.GameObjects.CompetitionStages
{
	internal class RoundTie : BaseObject
	{
		public RoundTie(Address memoryAddress, FmGameContext gameContext) : base(memoryAddress, gameContext)
		{
		}

		public short HomeTeamIndex
		{
			get => GameContext.Memory.ReadInt16(MemoryAddress);
			set => GameContext.Memory.WriteInt16(value, MemoryAddress);
		}

		/// <summary>
		/// Away fields mirror the home ones 8 bytes later in this block (0, 2, 5 against 8, 10, 13)
		/// and 4 bytes later in the block from 24 (24, 25, 27 against 28, 29, 31).
		/// </summary>
		public short HomeTeamFromLastRoundTieIndex
		{
			get => GameContext.Memory.ReadInt16(MemoryAddress + 2);
			set => GameContext.Memory.WriteInt16(value, MemoryAddress + 2);
		}

		public short AwayTeamIndex
		{
			get => GameContext.Memory.ReadInt16(MemoryAddress + 8);
			set => GameContext.Memory.WriteInt16(value, MemoryAddress + 8);
		}

		public short AwayTeamFromLastRoundTieIndex
		{
			get => GameContext.Memory.ReadInt16(MemoryAddress + 10);
			set => GameContext.Memory.WriteInt16(value, MemoryAddress + 10);
		}

		public byte HomeTeamPreviousGameGoals
		{
			get => GameContext.Memory.ReadByte(MemoryAddress + 5);
			set => GameContext.Memory.WriteByte(value, MemoryAddress + 5);
		}

		public byte AwayTeamPreviousGameGoals
		{
			get => GameContext.Memory.ReadByte(MemoryAddress + 13);
			set => GameContext.Memory.WriteByte(value, MemoryAddress + 13);
		}

		public byte HomeTeamGameGoals
		{
			get => GameContext.Memory.ReadByte(MemoryAddress + 24);
			set => GameContext.Memory.WriteByte(value, MemoryAddress + 24);
		}

		public byte HomeTeamGameGoals2
		{
			get => GameContext.Memory.ReadByte(MemoryAddress + 25);
			set => GameContext.Memory.WriteByte(value, MemoryAddress + 25);
		}

		public TieResult HomeTeamTieResult
		{
			// The byte is cast straight to TieResult with no range check, so a value the enum does
			// not list comes back as an unnamed enum value rather than an error.
			get => (TieResult) GameContext.Memory.ReadByte(MemoryAddress + 27);
			set => GameContext.Memory.WriteByte((byte) value, MemoryAddress + 27);
		}

		public byte AwayTeamGameGoals
		{
			get => GameContext.Memory.ReadByte(MemoryAddress + 28);
			set => GameContext.Memory.WriteByte(value, MemoryAddress + 28);
		}

		public byte AwayTeamGameGoals2
		{
			get => GameContext.Memory.ReadByte(MemoryAddress + 29);
			set => GameContext.Memory.WriteByte(value, MemoryAddress + 29);
		}

		public TieResult AwayTeamTieResult
		{
			get => (TieResult) GameContext.Memory.ReadByte(MemoryAddress + 31);
			set => GameContext.Memory.WriteByte((byte) value, MemoryAddress + 31);
		}

		/// <summary>
		/// Shows only the four indices, e.g. "3 (PreviousTieIndex: 1) vs 7 (PreviousTieIndex: 2)",
		/// reading memory once per property.
		/// </summary>
		public override string ToString()
		{
			var sb = new StringBuilder();
			sb.Append(HomeTeamIndex);
			sb.Append(" (PreviousTieIndex: ");
			sb.Append(HomeTeamFromLastRoundTieIndex);
			sb.Append(") vs ");
			sb.Append(AwayTeamIndex);
			sb.Append(" (PreviousTieIndex: ");
			sb.Append(AwayTeamFromLastRoundTieIndex);
			sb.Append(")");
			return sb.ToString();
		}
	}
}
