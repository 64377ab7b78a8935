/// <summary>
/// The transfer, team and misc tables that the newer objects name `Static`, laid out like
/// FieldOffsets2.
/// </summary>
internal static class StaticOffsets
{
    internal static class Misc
    {
        /// <summary>
        /// A work permit: the person's row number and the start date lie clear of the bytes that
        /// WorkPermit reads at 24 (eight) and 29 (four).
        /// </summary>
        internal static class WorkPermit
        {
            internal const int EndDate = 8;
            internal const int NationPointer = 16;
            internal const int PersonRowNumberPointer = 36;
            internal const int StartDate = 40;
        }
    }
    internal static class Players
    {
        /// <summary>Where a player's person record lies in it (GameIdTable lrh.dau), where a transfer points.</summary>
        internal const int PersonOffset = 48;
    }
    internal static class Staff
    {
        internal static class StaffMovementHappenings
        {
            internal const int ObjectForAction = 8;
        }
    }
    internal static class TeamCohesion
    {
        internal const int ItemDatabaseId = 8;
        internal const int Value = 12;
        internal const int RecordSize = 16;
    }
    internal static class Teams
    {
        internal static class TeamDetails
        {
            internal const int NextFixtureCompetition = 8;
            internal const int NextFixtureCompetitionLeague = 16;
            internal const int NextFixtureOpponent = 24;
            internal const int NextFixtureStartDate = 32;
            internal static class Vision
            {
                internal const int ClubVision = 40;
                internal const int CompetitionsVision = 48;
            }
        }
    }
    internal static class Transfers
    {
        internal static readonly DateTable Date = new DateTable();
        internal sealed class DateTable
        {
            internal readonly int Date = 8;
            internal readonly int Person = 16;
            internal readonly int TransferId = 24;
        }
        internal static class PlayerTransferOffer
        {
            internal const int Identifier = 8;
            internal const int PersonToSignMemoryAddress = 16;
        }
        // The same offer object as PlayerTransferOffer, so its fields follow that table's.
        internal static class TransferOffer
        {
            internal const int State = 24;
            internal const int TeamBuyer = 32;
            internal const int TeamBuyerEqualsTeamSeller = 40;
            internal const int TeamSeller = 48;
            internal static class Value
            {
                internal const int Price = 56;
            }
        }
    }
}
