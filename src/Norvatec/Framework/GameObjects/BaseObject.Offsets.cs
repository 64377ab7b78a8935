namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// Where each field of a newer game object lies, relative to its memory address, under the
    /// names the newer objects use (Offsets, GameData.Offsets, sop, Cc, ...): one table per kind of
    /// object, laid out like FieldOffsets2 (declaration order after an eight-byte header, each field
    /// as wide as its reads and writes, no overlap); a size is the end of its table.
    /// </summary>
    partial class BaseObject
    {
        internal static class GameData
        {
            internal static class Offsets
            {
                internal static class ClubExpenditureDetails
                {
                    internal const int AgentFees = 8;
                    internal const int BClubExpenditure = 16;
                    internal const int Bonuses = 24;
                    internal const int BrazilianTicketTax = 32;
                    internal const int DirectorEmoluments = 40;
                    internal const int DomesticPlayerTransferTax = 48;
                    internal const int ExternalTransferTax = 56;
                    internal const int ForeignPlayerTransferTax = 64;
                    internal const int GroundMaintenance = 72;
                    internal const int InternalTransferTax = 80;
                    internal const int LeagueFines = 88;
                    internal const int LoanRepaymentsAndInterest = 96;
                    internal const int LoyaltyBonuses = 104;
                    internal const int MatchDayExpenses = 112;
                    internal const int NiEmployerTax = 120;
                    internal const int NonFootballCosts = 128;
                    internal const int Other = 136;
                    internal const int Other1Tax = 144;
                    internal const int Other2Tax = 152;
                    internal const int OtherTax = 160;
                    internal const int PensionEmployeeTax = 168;
                    internal const int PensionEmployerTax = 176;
                    internal const int PlayerWages = 184;
                    internal const int ScoutingCosts = 192;
                    internal const int StaffWages = 200;
                    internal const int TicketEntertainmentTax = 208;
                    internal const int TransferExpenditure = 216;
                    internal const int TransferTax = 224;
                    internal const int TravelCosts = 232;
                    internal const int VatTax = 240;
                    internal const int YouthSetup = 248;
                }
                internal static class ClubIncomeDetails
                {
                    internal const int BClubIncome = 8;
                    internal const int CorporateFacilitiesIncome = 16;
                    internal const int FundRaising = 24;
                    internal const int GateReceipts = 32;
                    internal const int Grants = 40;
                    internal const int Interest = 48;
                    internal const int Investments = 56;
                    internal const int MatchDayIncome = 64;
                    internal const int Merchandising = 72;
                    internal const int Other = 80;
                    internal const int PlayersSold = 88;
                    internal const int PrizeMoney = 96;
                    internal const int SeasonTickets = 104;
                    internal const int SolidarityPayments = 112;
                    internal const int Sponsorship = 120;
                    internal const int TVRevenue = 128;
                }
                internal static class IncomeStatement
                {
                    internal const int LastMonth = 8;
                    internal const int LastSeason = 400;
                    internal const int PreviousMonths = 792;
                    internal const int ThisMonth = 800;
                    internal const int ThisSeason = 1192;
                    internal const int ObjectSize = 1584;
                }
            }
        }
        internal static class Offsets
        {
            internal static class BasicContract
            {
                internal const int AffiliatedClubContractClass = 8;
                internal const int Class = 48;
                internal const int Job = 16;
                internal const int NormalContractClass = 24;
                internal const int Person = 32;
                internal const int Team = 40;
            }
            internal static class Competition
            {
                internal static class ActualCompetition
                {
                    internal const int DisciplinaryRules = 8;
                    internal const int EndDate = 16;
                    internal const int Stages = 24;
                    internal const int StartDate = 48;
                }
            }
            internal static class ContractLoan
            {
                internal const int Class = 8;
            }
            internal static class Fixture
            {
                internal const int AwayTeam = 8;
                internal const int Date = 16;
                internal const int FixtureName = 24;
                internal const int HomeTeam = 32;
                internal const int MaxEndDate = 40;
                internal const int Stadium = 48;
                internal const int SubstitutionRules = 60;
            }
            internal static class GamerStaffAdvised
            {
                internal const int AdditionalNumberOfCoachingStaff = 8;
                internal const int AdditionalNumberOfPerformanceAnalysts = 9;
                internal const int AdditionalNumberOfPhysios = 10;
                internal const int AdditionalNumberOfRecruitmentAnalysts = 11;
                internal const int AdditionalNumberOfScouts = 12;
                internal const int AdditionalNumberOfSportScientists = 13;
            }
            internal static class Misc
            {
                internal static class CareerPlan
                {
                    internal const int Condition = 8;
                    internal const int ItemAddress = 16;
                    internal const int Job = 24;
                    internal const int ObjectType = 25;
                    internal const int Scope = 26;
                    internal const int ObjectSize = 32;
                }
                internal static class CareerPlansContainer
                {
                    internal const int Plans = 8;
                }
            }
            internal static class StageName
            {
                internal const int Id = 8;
                internal const int Id2 = 12;
                internal const int ItemDatabaseId = 16;
                internal const int Name = 24;
            }
            /// <summary>
            /// The additional staff of a human manager's teams, in his team details record after
            /// GameOffsets.HumanTeamDetails: one byte per team (first team, U23, U19) for each
            /// count, so a count's three bytes lie together.
            /// </summary>
            internal static class TeamAdditionalStaff
            {
                internal const int AdditionalNumberOfCoachingStaff = 17;
                internal const int AdditionalNumberOfPerformanceAnalysts = 20;
                internal const int AdditionalNumberOfPhysios = 23;
                internal const int AdditionalNumberOfSportScientists = 26;
            }
        }
        internal static class sop
        {
            /// <summary>
            /// The class sizes of the kinds of competition stage: league (ryp), group (ryq), cup
            /// (ryr) and empty (rys), the ends of their GameStructure tables.
            /// </summary>
            internal static class ryp
            {
                internal static int epa => GameStructure.LeagueStage.Size;
            }
            internal static class ryq
            {
                internal static int epa => GameStructure.GroupStage.Size;
            }
            internal static class ryr
            {
                internal static int epa => GameStructure.CupStage.Size;
            }
            internal static class rys
            {
                internal static int epa => GameStructure.EmptyStage.Size;
            }
            internal static class ryn
            {
                internal const int ffg = 8;
                internal const int ffh = 16;
            }
            /// <summary>
            /// The full contract (Cc) and its class size.
            /// </summary>
            internal static class rwf
            {
                internal const int eqt = Cc.CLASS_SIZE_NORMAL_CONTRACT;
            }
            /// <summary>
            /// The loan contract: its fields follow those of the full contract it extends.
            /// </summary>
            internal static class ryv
            {
                internal const int ezj = Cc.CLASS_SIZE_NORMAL_CONTRACT;
                internal const int ezk = ezj + 8;
                internal const int ezl = ezk + 8;
                internal const int ezm = ezl + 8;
                internal const int ezn = ezm + 8;
                internal const int ezo = ezn + 8;
                internal const int ezp = ezo + 8;
            }
        }
        internal static class GameOffsets
        {
            /// <summary>The first team's own counts, after Offsets.TeamAdditionalStaff's.</summary>
            internal static class FirstTeamManagementTeamDetails
            {
                internal const int AdditionalNumberOfRecruitmentAnalysts = 29;
                internal const int AdditionalNumberOfScouts = 30;
            }
            internal static class FixtureName
            {
                internal const int Competition = 8;
                internal const int StageName = 16;
                internal const int StageName2 = 24;
                internal const int StageName3 = 32;
            }
            internal static class HumanTeamDetails
            {
                internal const int ScoutingBudgetRemaining = 8;
                internal const int ScoutingBudgetSeason = 12;
                internal const int ScoutingRange = 16;
            }
            /// <summary>
            /// An IncomeStatementDetails block: the expenditure fields from its start (to 256), the
            /// income fields after them.
            /// </summary>
            internal static class IncomeStatement
            {
                internal const int Income = 256;
            }
            internal static class MonthlySummary
            {
                internal const int Balance = 8;
                internal const int Profit = 12;
            }
        }
        internal static class AddressesOffset
        {
            internal static class Fixture
            {
                internal const int AwayTeamRef = 8;
                internal const int Date = 16;
                internal const int FixtureName = 24;
                internal const int HomeTeamRef = 32;
                internal const int MaxEndDate = 40;
                internal const int Stadium = 48;
                internal const int SubstitutionRules = 60;
            }
        }
        /// <summary>
        /// The full contract record: its two lists (three pointers each) take 24 bytes apiece, so
        /// the fields lie in offset order rather than by name; the happiness byte follows the
        /// agreed playing time (GameIdTable.ContractTable). The record is 128 bytes; a loan
        /// contract's own fields follow it.
        /// </summary>
        internal static class Cc
        {
            internal const int AGREED_PLAYING_TIME = 8;
            internal const int FUTURE_PLAYING_TIME = 10;
            internal const int CONTRACT_TYPE = 11;
            internal const int BONUS = 12;
            internal const int BONUS_LISTPTR = 16;
            internal const int COMP_BONUS_LISTPTR = 40;
            internal const int PERSON_ADDRESS = 64;
            internal const int TEAM_ADDRESS = 72;
            internal const int UNHAPPINESS_ADDRESS = 80;
            internal const int EXPIRY_DATE = 88;
            internal const int SIGNED_DATE = 92;
            internal const int START_DATE = 96;
            internal const int WAGE_PER_WEEK = 100;
            internal const int FUTURE_PLAYING_TIME_YEAR = 104;
            internal const int JOB_TYPE = 106;
            internal const int ON_ROLLING_CONTRACT = 107;
            internal const int PREVIOUS_PLAYING_TIME = 108;
            internal const int SQUAD_NUMBER = 109;
            internal const int TRANSFER_STATUS = 110;
            internal const int CLASS_SIZE_AFFILIATED_CLUB_CONTRACT = 128;
            internal const int CLASS_SIZE_BASIC_CONTRACT = 128;
            internal const int CLASS_SIZE_NORMAL_CONTRACT = 128;
        }
        internal static class Lc
        {
            internal const int CLASS_SIZE_LOAN_CONTRACT = sop.ryv.ezp;
        }
        /// <summary>
        /// A player's unhappiness record (FieldOffsets2.PlayerUnhappinessOffsets), as it lies in a
        /// contract's array of them.
        /// </summary>
        internal static class Puc
        {
            internal const int CLASS_SIZE = 32;
        }
        /// <summary>
        /// The vtable of a contract's bonus or clause entry.
        /// </summary>
        internal static class Bacc
        {
            internal const long VTABLE = 0x140200000;
        }
        /// <summary>
        /// The vtable of a contract's competition bonus entry.
        /// </summary>
        internal static class Ccbc
        {
            internal const long VTABLE = 0x140200040;
        }
        internal static class BasicFinancesOffset
        {
            internal const int ClubToParent = 8;
            internal const int EmbargoAppealDate = 16;
            internal const int EmbargoEndDate = 24;
            internal const int EmbargoStartDate = 32;
            internal const int SugarDaddyType = 40;
            internal const int TransferEmbargoType = 48;
            internal const int Balance = 56;
        }
        internal static class StageRoundOffsets
        {
            internal const int AppearanceMoney = 8;
            internal const int DrawDate = 16;
            internal const int LoserPrizeMoney = 24;
            internal const int NumberOfTeams = 32;
            internal const int RoundIndex = 33;
            internal const int RoundName = 40;
            internal const int StartDate = 48;
            internal const int WinnerPrizeMoney = 56;
        }
        internal static class ClubCultureItemOffset
        {
            internal const int EndDate = 8;
            internal const int Importance = 16;
            internal const int ItemDatabaseId = 24;
            internal const int ItemDatabaseIdType = 32;
            internal const int SourceType = 40;
            internal const int StartDate = 48;
            internal const int Type = 56;
            internal const int UnknownByteItemDatabaseId = 64;
            internal const int Value = 72;
        }
        internal static class CompetitionStagesSettingsOffsets
        {
            internal const int Competiiton = 8;
            internal const int SettingsItemName = 16;
        }
        internal static class ClubVisionOffset
        {
            internal const int ClubCultureArrayReferencePointer = 8;
        }
    }
}
