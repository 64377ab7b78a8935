using Norvatec.Framework.GameObjects;

/// <summary>
/// Where each field of a game object lies, relative to the object's address (Schema of the older
/// objects): one table per kind of object. Each table lays its fields out in declaration order
/// after an eight-byte header, each field as wide as the reads and writes that use it, without
/// overlap; a table that the loaders compute lays them out in its compute method.
/// </summary>
internal sealed partial class GameIdTable
{
    internal GameIdTable(bool isPe64 = true)
    {
        lqw = new RecordLayout2(isPe64);
        lqw.ComputeRecordOffsets();
    }

    internal readonly RecordLayout2 lqw;
    internal readonly NativeLayout lrh = new NativeLayout();
    internal readonly MethodBodyLayout lro = new MethodBodyLayout();
    internal readonly TimingBlock lrv = new TimingBlock();
    internal readonly AffiliationTable Affiliation = new AffiliationTable();
    internal readonly ClubDebtTable ClubDebt = new ClubDebtTable();
    internal readonly ClubFieldTable ClubField = new ClubFieldTable();
    internal readonly CompetitionDisciplinaryRulesTable CompetitionDisciplinaryRules = new CompetitionDisciplinaryRulesTable();
    internal readonly GamerTable Gamer = new GamerTable();
    internal readonly GamerAttTable gamerAtt = new GamerAttTable();
    internal readonly InjuryTable injury = new InjuryTable();
    internal readonly KitAndColourTable kitAndColour = new KitAndColourTable();
    internal readonly KnowledgeTable knowledge = new KnowledgeTable();
    internal readonly LangKnowledgeTable langKnowledge = new LangKnowledgeTable();
    internal readonly LangSpokenTable langSpoken = new LangSpokenTable();
    internal readonly LanguageTable language = new LanguageTable();
    internal readonly LanguageFieldsTable LanguageFields = new LanguageFieldsTable();
    internal readonly ListTemplatesTable ListTemplates = new ListTemplatesTable();
    internal readonly LOANTable LOAN = new LOANTable();
    internal readonly GamerLqeTable lqe = new GamerLqeTable();
    internal readonly FinancesTable lqf = new FinancesTable();
    internal readonly AffiliationLqgTable lqg = new AffiliationLqgTable();
    internal readonly AgentTable lqh = new AgentTable();
    internal readonly AgreementTable lqi = new AgreementTable();
    internal readonly AwardTable lqj = new AwardTable();
    internal readonly LqkTable lqk = new LqkTable();
    internal readonly AbstractClubTable lql = new AbstractClubTable();
    internal readonly ContinentTable lqm = new ContinentTable();
    internal readonly ContractTable lqo = new ContractTable();
    internal readonly GameCurrencyTable lqp = new GameCurrencyTable();
    internal readonly LqqTable lqq = new LqqTable();
    internal readonly LqrTable lqr = new LqrTable();
    internal readonly LqsTable lqs = new LqsTable();
    internal readonly NationTable lqt = new NationTable();
    internal readonly LquTable lqu = new LquTable();
    internal readonly LqvTable lqv = new LqvTable();
    internal readonly LqxTable lqx = new LqxTable();
    internal readonly LqyTable lqy = new LqyTable();
    internal readonly LqzTable lqz = new LqzTable();
    internal readonly NationLraTable lra = new NationLraTable();
    internal readonly LrbTable lrb = new LrbTable();
    internal readonly LrcTable lrc = new LrcTable();
    internal readonly PlayerTable lrd = new PlayerTable();
    internal readonly LreTable lre = new LreTable();
    internal readonly LrgTable lrg = new LrgTable();
    internal readonly LriTable lri = new LriTable();
    internal readonly ContractLrjTable lrj = new ContractLrjTable();
    internal readonly AbstractClubLrkTable lrk = new AbstractClubLrkTable();
    internal readonly LrmTable lrm = new LrmTable();
    internal readonly StadiumDetailsTable lrn = new StadiumDetailsTable();
    internal readonly StadiumStandTable lrp = new StadiumStandTable();
    internal readonly StadiumMoveTable lrq = new StadiumMoveTable();
    internal readonly LrrTable lrr = new LrrTable();
    internal readonly LrsTable lrs = new LrsTable();
    internal readonly LrtTable lrt = new LrtTable();
    internal readonly LruTable lru = new LruTable();
    internal readonly LrwTable lrw = new LrwTable();
    internal readonly LryTable lry = new LryTable();
    internal readonly LrzTable lrz = new LrzTable();
    internal readonly LsaTable lsa = new LsaTable();
    internal readonly LsbTable lsb = new LsbTable();
    internal readonly LscTable lsc = new LscTable();
    internal readonly DisciplineRulesTable lsf = new DisciplineRulesTable();
    internal readonly LsgTable lsg = new LsgTable();
    internal readonly LshTable lsh = new LshTable();
    internal readonly ContractCompetitionBonusTable lsk = new ContractCompetitionBonusTable();
    internal readonly PlayerLslTable lsl = new PlayerLslTable();
    internal readonly LsmTable lsm = new LsmTable();
    internal readonly LsnTable lsn = new LsnTable();
    internal readonly LsoTable lso = new LsoTable();
    internal readonly LspTable lsp = new LspTable();
    internal readonly LsqTable lsq = new LsqTable();
    internal readonly LsrTable lsr = new LsrTable();
    internal readonly CompetitionRulesTable lss = new CompetitionRulesTable();
    internal readonly CompetitionStageTable lst = new CompetitionStageTable();
    internal readonly LsuTable lsu = new LsuTable();
    internal readonly ContinentTransferPreferenceTable lsv = new ContinentTransferPreferenceTable();
    internal readonly LswTable lsw = new LswTable();
    internal readonly CompetitionStagePrizeMoneyTable lsx = new CompetitionStagePrizeMoneyTable();
    internal readonly LsyTable lsy = new LsyTable();
    internal readonly NationLtaTable lta = new NationLtaTable();
    internal readonly LtbTable ltb = new LtbTable();
    internal readonly LtcTable ltc = new LtcTable();
    internal readonly LtdTable ltd = new LtdTable();
    internal readonly NationAgreementTable lte = new NationAgreementTable();
    internal readonly LtfTable ltf = new LtfTable();
    internal readonly LtgTable ltg = new LtgTable();
    internal readonly LthTable lth = new LthTable();
    internal readonly LtpTable ltp = new LtpTable();
    internal readonly OffsetsTable Offsets = new OffsetsTable();
    internal readonly PersonFieldsTable PersonFields = new PersonFieldsTable();
    internal readonly PersonInformationFieldsTable PersonInformationFields = new PersonInformationFieldsTable();
    internal readonly PersonNameFieldsTable PersonNameFields = new PersonNameFieldsTable();
    internal readonly Player_LongTermInjuryBuildOffsetsTable Player_LongTermInjuryBuildOffsets = new Player_LongTermInjuryBuildOffsetsTable();
    internal readonly PlayerSerializableTable playerSerializable = new PlayerSerializableTable();
    internal readonly PlayerStaffOffsetsTable PlayerStaffOffsets = new PlayerStaffOffsetsTable();
    internal readonly RelationFieldsTable RelationFields = new RelationFieldsTable();
    internal readonly RelationOffsetsTable RelationOffsets = new RelationOffsetsTable();
    internal readonly RolesOffsetsTable RolesOffsets = new RolesOffsetsTable();
    internal readonly SaveGamePathOffsetsTable SaveGamePathOffsets = new SaveGamePathOffsetsTable();
    internal readonly ScoutingOffsetsTable ScoutingOffsets = new ScoutingOffsetsTable();
    internal readonly ShortlistTable shortlist = new ShortlistTable();
    internal readonly SponsorOffsetsTable SponsorOffsets = new SponsorOffsetsTable();
    internal readonly StaffFieldsTable StaffFields = new StaffFieldsTable();
    internal readonly TeamTable Team = new TeamTable();
    internal readonly TeamIdsTable TeamIds = new TeamIdsTable();
    internal readonly TeamTacticsTable TeamTactics = new TeamTacticsTable();
    internal readonly TrainingTable Training = new TrainingTable();
    internal readonly TrainingNewPositionTable TrainingNewPosition = new TrainingNewPositionTable();
    internal readonly TransferOffsetsTable TransferOffsets = new TransferOffsetsTable();
    internal readonly TransferPlayerTable TransferPlayer = new TransferPlayerTable();
    internal readonly TransfersTable Transfers = new TransfersTable();
    internal readonly TransferWindowDateOffsetsTable TransferWindowDateOffsets = new TransferWindowDateOffsetsTable();
    internal readonly TransferWindowOffsetsTable TransferWindowOffsets = new TransferWindowOffsetsTable();
    internal readonly UnknownTrainingOffsetsTable UnknownTrainingOffsets = new UnknownTrainingOffsetsTable();
    internal readonly VarSettingsTable VarSettings = new VarSettingsTable();
    internal readonly VarSettingsOffsetsTable VarSettingsOffsets = new VarSettingsOffsetsTable();
    internal readonly WageContributionOffsetsTable WageContributionOffsets = new WageContributionOffsetsTable();
    internal readonly WeatherOffsetsTable WeatherOffsets = new WeatherOffsetsTable();

    internal sealed class AffiliationTable
    {
        /// <summary>The size of an affiliation record (lqg.cdy), the list's stride.</summary>
        internal int ListOffset = 48;
    }

    internal sealed class ClubDebtTable
    {
        internal int Amount = 8;
        internal int EndDate = 16;
        /// <summary>The size of a loan record (its last field ends at 66), the list's stride.</summary>
        internal int ListOffset = 72;
        internal int LoanedFrom = 32;
        internal int StartDate = 40;
        internal int OriginalDebt = 48;
        internal int MonthlyRepayment = 52;
        internal int MonthlyInterestRepayment = 56;
        internal int ConditionalRepayment = 60;
        internal int IncludeInFPPCalculations = 64;
        internal int InterestOnlyPayment = 65;
    }

    /// <summary>
    /// The club's fields that AbstractClubTable (lql) doesn't hold, in the same three records
    /// (the club's own and the two that lql.cgt and lql.cgu point to), after lql's fields and
    /// after the nation's (a nation reads Sponsors too).
    /// </summary>
    internal sealed class ClubFieldTable
    {
        internal int Affiliations = 472;
        internal int ChairmanStatus = 496;
        internal int DirectorOfFootball = 504;
        internal int Finances = 512;
        internal int JuniorCoaching = 520;
        internal int LinkedTeams = 528;
        internal int Loans = 552;
        internal int Nation = 576;
        internal int Ownership = 584;
        internal int PlayersClauses = 592;
        internal int Scouts = 616;
        internal int Sponsors = 640;
        internal int Status = 648;
        internal int TrainingFacilities = 649;
        internal int YearFounded = 650;
        internal int YouthRecruitment = 652;
    }

    internal sealed class CompetitionDisciplinaryRulesTable
    {
        internal int VideoReplaysSetting = 8;
    }

    internal sealed class GamerTable
    {
        internal int Training = 8;
    }

    /// <summary>A human manager's attributes, in his record after his own fields (GamerLqeTable).</summary>
    internal sealed class GamerAttTable
    {
        internal int ClubPlayerLoyalty = 176;
        internal int DomesticPlayerBias = 177;
        internal int FinancialControl = 178;
        internal int HandsOnApproach = 179;
        internal int MediaHandling = 180;
        internal int SquadDiscipline = 181;
        internal int TacticalConsistency = 182;
    }

    internal sealed class InjuryTable
    {
        internal int AgeRule = 8;
        internal int Category = 9;
        internal int Cause = 10;
        internal int CentralDefenderPercentage = 11;
        internal int Contagious = 12;
        internal int ExtraDays = 14;
        internal int GoalKeeperPercentage = 16;
        internal int ID = 20;
        internal int InactiveRatio = 24;
        internal int InjurySeason = 25;
        internal int MatchInjuryPercentage = 26;
        internal int MinimumDays = 28;
        internal int Name = 32;
        internal int OccurrenceRatio = 40;
        internal int Recurring = 44;
        internal int Seriousness = 45;
        internal int Treatment = 46;
    }

    internal sealed class KitAndColourTable
    {
        internal int BackgroundColour = 8;
        internal int ForegroundColour = 16;
        internal int KitNumber = 24;
        internal int KitStyle = 25;
        internal int KitType = 26;
        internal int NumberColour = 32;
        internal int NumberOutlineColour = 40;
        internal int OutlineColour = 48;
        internal int PlayerType = 56;
    }

    internal sealed class KnowledgeTable
    {
        internal int Amount = 8;
        internal int Country = 12;
    }

    internal sealed class LangKnowledgeTable
    {
        internal int Language = 8;
        internal int Percetage = 12;
    }

    internal sealed class LangSpokenTable
    {
        internal int Amount = 8;
        internal int Language = 12;
    }

    internal sealed class LanguageTable
    {
        internal int Difficulty = 8;
        internal int ID = 12;
        internal int Influence = 16;
        internal int Name = 24;
    }

    internal sealed class LanguageFieldsTable
    {
        internal int EntrySize = 16;
    }

    internal sealed class ListTemplatesTable
    {
        internal int Knowledge = 16;
    }

    internal sealed class LOANTable
    {
        internal int AGREED_PRICE = 8;
        internal int MONTHLY_FEE = 12;
        internal int TEAM = 16;
        internal int UNUSED_FEE = 24;
    }

    internal sealed class GamerLqeTable
    {
        internal int cmm;
        internal int cmt;
        internal int cmv;
        internal int cmw;
        internal int cmx;
        internal int cmy;
        internal int cmz;
        internal int cna;
        internal int cnb;
        internal int cnc;
        internal int cnd;
        internal int cne;
        internal int cnf;
        internal int cng;
        internal int cnh;
        internal int cni;
        internal int cnj;
        internal int cnk;

        internal GamerLqeTable()
        {
            cnl();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void cnl()
        {
            // His fields follow his staff fields and attributes (StaffFields.Size), his
            // attributes (GamerAttTable) follow them, and his person record starts at cmt.
            cmm = 8;
            cmt = 184;
            cmv = 120;
            cmw = 121;
            cmx = 122;
            cmy = 123;
            cmz = 124;
            cna = 125;
            cnb = 126;
            cnc = 128;
            cnd = 136;
            cne = 160;
            cnf = 161;
            cng = 162;
            cnh = 163;
            cni = 164;
            cnj = 165;
            cnk = 168;
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void cnm()
        {
            cnl();
        }
    }

    internal sealed class FinancesTable
    {
        internal int ckw;
        internal int cky;
        internal int ckz;
        internal int cla;
        internal int clb;
        internal int clc;
        internal int cld;
        internal int cle;
        internal int clf;
        internal int clh;
        internal int cli;
        internal int clj;
        internal int clk;
        internal int clm;
        internal int cln;
        internal int clo;
        internal ResultKind clp;
        internal int clq;
        internal int clr;
        /// <summary>A pointer to the club's income statement (IncomeStatement).</summary>
        internal int IncomeStatement;
        /// <summary>A pointer to the header of the list of the club's monthly summaries (MonthlySummary records).</summary>
        internal int MonthlySummary;

        internal FinancesTable()
        {
            cls();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void cls()
        {
            ckw = 8;
            cky = 16;
            ckz = 24;
            cla = 32;
            clb = 36;
            clc = 40;
            cld = 44;
            cle = 48;
            clf = 52;
            clh = 56;
            cli = 57;
            clj = 58;
            clk = 64;
            clm = 72;
            cln = 76;
            clo = 80;
            clq = 84;
            clr = 88;
            IncomeStatement = 96;
            MonthlySummary = 104;
        }
    }

    internal sealed class AffiliationLqgTable
    {
        internal int cds;
        internal int cdt;
        internal int cdu;
        internal int cdv;
        internal int cdw;
        internal int cdx;
        /// <summary>The size of an affiliation record: its last field, cdx, is a pointer.</summary>
        internal int cdy;

        internal AffiliationLqgTable()
        {
            cdz();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void cdz()
        {
            cds = 8;
            cdt = 16;
            cdu = 24;
            cdv = 28;
            cdw = 32;
            cdx = 40;
            cdy = 48;
        }
    }

    internal sealed class AgentTable
    {
        internal int cea;
        internal int ceb;
        internal int cec;
        internal int ced;
        internal int cee;
        internal int cef;
        internal int ceh;
        internal int cei;
        internal int cej;
        internal int cek;
        internal int cel;
        internal int cem;
        internal int ceo;
        internal int cep;

        internal AgentTable()
        {
            ceq();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void ceq()
        {
            cea = 8;
            ceb = 16;
            cec = 24;
            ced = 32;
            cee = 40;
            cef = 48;
            ceh = 56;
            cei = 64;
            cej = 65;
            cek = 66;
            cel = 72;
            cem = 80;
            ceo = 88;
            cep = 96;
        }
    }

    internal sealed class AgreementTable
    {
        internal int cer;
        internal int ces;
        internal int cet;
        internal int ceu;

        internal AgreementTable()
        {
            cew();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void cew()
        {
            cer = 8;
            ces = 12;
            cet = 16;
            ceu = 24;
        }
    }

    internal sealed class AwardTable
    {
        internal int cfg;
        internal int cfh;
        internal int cfi;
        internal int cfj;
        internal int cfk;
        internal int cfl;
        internal int cfm;
        internal int cfn;
        internal int cfo;
        internal int cfp;
        internal int cfq;
        internal int cfr;

        internal AwardTable()
        {
            cfs();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void cfs()
        {
            cfg = 8;
            cfh = 12;
            cfi = 16;
            cfj = 24;
            cfk = 32;
            cfl = 40;
            cfm = 48;
            cfn = 56;
            cfo = 64;
            cfp = 65;
            cfq = 66;
            cfr = 72;
        }
    }

    internal sealed class LqkTable
    {

        internal LqkTable()
        {
            cgm();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void cgm()
        {
        }
    }

    internal sealed class AbstractClubTable
    {
        internal int cgt;
        internal int cgu;
        internal int cgv;
        internal int cgw;
        internal int cgx;
        internal int cgy;
        internal int cgz;
        internal int cha;
        internal int chb;
        internal int chc;
        internal int chg;
        internal int chm;
        internal int chn;
        internal int chq;
        internal int chr;
        internal int chs;
        internal int cht;
        internal int chu;
        internal int chv;
        internal int chz;
        internal int cib;
        internal int cic;
        internal int SupportersProfileDistribution;

        internal AbstractClubTable()
        {
            cig();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void cig()
        {
            // The club's own record: each list (three pointers) takes 24 bytes.
            cgt = 8;
            cgu = 16;
            cgv = 24;
            cgw = 32;
            cgx = 36;
            cgy = 40;
            cgz = 48;
            cha = 56;
            chb = 64;
            chc = 88;
            chg = 112;
            chm = 120;
            chn = 144;
            // The records that cgt and cgu point to (attendances, tactics of 17 bytes and kits;
            // supporters profiles of 6 bytes each), after the fields above.
            chq = 168;
            chr = 172;
            chs = 176;
            cht = 184;
            chu = 208;
            chv = 232;
            chz = 240;
            cib = 246;
            cic = 247;
            SupportersProfileDistribution = 248;
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void cih()
        {
            cig();
        }
    }

    internal sealed class ContinentTable
    {
        internal int cjm;
        internal int cjn;
        internal int cjo;
        internal int cjp;

        internal ContinentTable()
        {
            cjr();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void cjr()
        {
            cjm = 8;
            cjn = 12;
            cjo = 16;
            cjp = 24;
        }
    }

    internal sealed class ContractTable
    {
        internal int cjy;
        internal int cjz;
        internal int cka;
        internal int ckb;
        internal int ckc;
        internal int ckd;
        internal int cke;
        internal int ckf;
        internal int ckg;
        internal int ckh;
        internal int cki;
        internal int ckj;
        internal int ckk;
        internal int ckl;
        internal int ckm;
        internal int ckn;

        internal ContractTable()
        {
            ckr();
        }

        /// <summary>
        /// The contract record as the newer contracts lay it out (BaseObject.Cc), so that a loan or
        /// national-team contract reads the same fields through either set of names. Happiness,
        /// which the newer contract doesn't name, takes the free byte after the playing time.
        /// </summary>
        internal void ckr()
        {
            cjy = BaseObject.Cc.PERSON_ADDRESS;
            cjz = BaseObject.Cc.TEAM_ADDRESS;
            cka = BaseObject.Cc.WAGE_PER_WEEK;
            ckb = BaseObject.Cc.START_DATE;
            ckc = BaseObject.Cc.SIGNED_DATE;
            ckd = BaseObject.Cc.EXPIRY_DATE;
            cke = BaseObject.Cc.AGREED_PLAYING_TIME;
            ckf = BaseObject.Cc.UNHAPPINESS_ADDRESS;
            ckg = BaseObject.Cc.TRANSFER_STATUS;
            ckh = BaseObject.Cc.AGREED_PLAYING_TIME + 1;
            cki = BaseObject.Cc.SQUAD_NUMBER;
            ckj = BaseObject.Cc.CONTRACT_TYPE;
            ckk = BaseObject.Cc.JOB_TYPE;
            ckl = BaseObject.Cc.BONUS_LISTPTR;
            ckm = BaseObject.Cc.BONUS;
            ckn = BaseObject.Cc.COMP_BONUS_LISTPTR;
        }
    }

    internal sealed class GameCurrencyTable
    {
        internal int clu = 8;
        internal int clv = 12;
        internal int clw = 16;
        internal int clx = 24;
        internal int cly = 32;
        internal int clz = 40;
        internal int cma = 48;
    }

    internal sealed class LqqTable
    {

        internal LqqTable()
        {
            com();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void com()
        {
        }
    }

    internal sealed class LqrTable
    {

        internal LqrTable()
        {
            cow();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void cow()
        {
        }
    }

    internal sealed class LqsTable
    {

        internal LqsTable()
        {
            cpa();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void cpa()
        {
        }
    }

    internal sealed class NationTable
    {
        internal int cpd;

        internal NationTable()
        {
            cpe();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void cpe()
        {
            cpd = 8;
        }
    }

    internal sealed class LquTable
    {

        internal LquTable()
        {
            cpl();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void cpl()
        {
        }
    }

    internal sealed class LqvTable
    {

        internal LqvTable()
        {
            cpp();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void cpp()
        {
        }
    }

    internal sealed class LqxTable
    {
        internal int cra;

        internal LqxTable()
        {
            crb();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void crb()
        {
            cra = 8;
        }
    }

    internal sealed class LqyTable
    {

        internal LqyTable()
        {
            cre();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void cre()
        {
        }
    }

    internal sealed class LqzTable
    {
        internal int crw;

        internal LqzTable()
        {
            cry();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void cry()
        {
            crw = 8;
        }
    }

    internal sealed class NationLraTable
    {
        internal int csh;
        internal int csl;
        internal int csn;
        internal int cso;
        internal int csp;
        internal int csq;
        internal int csr;
        internal int css;
        internal int cst;
        internal int csu;
        internal int csv;
        internal int csw;
        internal int csx;
        internal int csy;
        internal int csz;
        internal int cta;
        internal int ctb;
        internal int ctc;
        internal int ctd;
        internal int cte;
        internal int ctf;
        internal int ctg;
        internal int cth;
        internal int cti;
        internal int ctn;
        internal int cto;
        internal int ctq;
        internal int ctr;
        internal int cts;
        internal int ctt;
        internal int ctu;

        internal NationLraTable()
        {
            cud();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void cud()
        {
            // The nation's own fields follow the club's (AbstractClubTable, to 168); each list
            // takes 24 bytes. cts lies in the record that ctr points to.
            csh = 168;
            csl = 192;
            csn = 200;
            cso = 208;
            csp = 210;
            csq = 212;
            csr = 213;
            css = 214;
            cst = 215;
            csu = 216;
            csv = 224;
            csw = 248;
            csx = 272;
            csy = 296;
            csz = 320;
            cta = 344;
            ctb = 368;
            ctc = 370;
            ctd = 372;
            cte = 374;
            ctf = 375;
            ctg = 376;
            cth = 377;
            cti = 378;
            ctn = 384;
            cto = 408;
            ctq = 432;
            ctr = 440;
            cts = 144;
            ctt = 448;
            ctu = 449;
        }
    }

    internal sealed class LrbTable
    {
        internal int cvc;
        internal int cvw;

        internal LrbTable()
        {
            cwa();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void cwa()
        {
            cvc = 8;
            cvw = 16;
        }
    }

    internal sealed class LrcTable
    {

        internal LrcTable()
        {
            cxl();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void cxl()
        {
        }
    }

    internal sealed class PlayerTable
    {
        internal GuardedInt cyo;
        internal GuardedInt cyp;
        internal GuardedInt cyq;
        internal GuardedInt cyv;
        internal GuardedInt cyw;
        internal GuardedInt cyx;
        internal GuardedInt cyy;
        internal GuardedInt cyz;

        internal PlayerTable()
        {
            czd();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void czd()
        {
            cyo = 184;
            cyp = 192;
            cyq = 216;
            cyv = 240;
            cyw = 248;
            cyx = 272;
            cyy = 280;
            cyz = 284;
        }
    }

    internal sealed class LreTable
    {

        internal LreTable()
        {
            czr();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void czr()
        {
        }
    }

    internal sealed class LrgTable
    {

        internal LrgTable()
        {
            cxa();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void cxa()
        {
        }
    }

    internal sealed class LriTable
    {
        internal int ddi;

        internal LriTable()
        {
            ddk();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void ddk()
        {
            ddi = 48;
        }
    }

    internal sealed class ContractLrjTable
    {
        internal int dfe;

        internal ContractLrjTable()
        {
            dff();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void dff()
        {
            dfe = 8;
        }
    }

    internal sealed class AbstractClubLrkTable
    {
        /// <summary>The size of one relation record in a club's or an agent's list.</summary>
        internal int dgf = 40;
    }

    internal sealed class LrmTable
    {

        internal LrmTable()
        {
            dhp();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void dhp()
        {
        }
    }

    internal sealed class StadiumDetailsTable
    {
        internal int dhq;
        internal int dhr;

        internal StadiumDetailsTable()
        {
            dia();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void dia()
        {
            dhq = 8;
            dhr = 16;
        }
    }

    internal sealed class StadiumStandTable
    {
        internal int djn;
        internal int djo;
        internal int djp;

        internal StadiumStandTable()
        {
            djq();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void djq()
        {
            djn = 8;
            djo = 12;
            djp = 13;
        }
    }

    internal sealed class StadiumMoveTable
    {
        internal int djr;
        internal int djs;
        internal int djt;
        internal int dju;
        internal int djv;
        internal int djw;
        internal int djx;
        internal int djy;
        internal int dka;
        internal int dkb;
        internal int dkc;
        internal int dkd;
        internal int dke;
        internal int dkf;
        internal int dkg;
        internal int dkh;
        internal int dki;

        internal StadiumMoveTable()
        {
            dkj();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void dkj()
        {
            djr = 8;
            djs = 16;
            djt = 24;
            dju = 32;
            djv = 40;
            djw = 48;
            djx = 56;
            djy = 64;
            dka = 72;
            dkb = 76;
            dkc = 80;
            dkd = 84;
            dke = 88;
            dkf = 92;
            dkg = 96;
            dkh = 100;
            dki = 104;
        }
    }

    internal sealed class LrrTable
    {
        internal int dkr;

        internal LrrTable()
        {
            dky();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void dky()
        {
            dkr = 112;
        }
    }

    internal sealed class LrsTable
    {

        internal LrsTable()
        {
            dlo();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void dlo()
        {
        }
    }

    internal sealed class LrtTable
    {

        internal LrtTable()
        {
            dod();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void dod()
        {
        }
    }

    internal sealed class LruTable
    {

        internal LruTable()
        {
            don();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void don()
        {
        }
    }

    internal sealed class LrwTable
    {

        internal LrwTable()
        {
            dpj();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void dpj()
        {
        }
    }

    internal sealed class LryTable
    {

        internal LryTable()
        {
            dps();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void dps()
        {
        }
    }

    internal sealed class LrzTable
    {

        internal LrzTable()
        {
            dpw();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void dpw()
        {
        }
    }

    internal sealed class LsaTable
    {
        /// <summary>The size of a transfer record (GameIdTable.Info).</summary>
        internal int dqw = new TransfersTable().Value + 4;

        internal LsaTable()
        {
            dqy();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void dqy()
        {
        }
    }

    internal sealed class LsbTable
    {

        internal LsbTable()
        {
            drv();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void drv()
        {
        }
    }

    internal sealed class LscTable
    {
        internal int dse;

        internal LscTable()
        {
            dsf();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void dsf()
        {
            dse = 8;
        }
    }

    internal sealed class DisciplineRulesTable
    {
        internal int cks = 8;
        internal int ckt = 16;
        internal int cku = 40;
        internal int ckv = 41;
    }

    internal sealed class LsgTable
    {

        internal LsgTable()
        {
            cui();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void cui()
        {
        }
    }

    internal sealed class LshTable
    {

        internal LshTable()
        {
            cuv();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void cuv()
        {
        }
    }

    internal sealed class ContractCompetitionBonusTable
    {
        internal int cjs = 8;
        internal int cjt = 16;
        internal int cju = 20;
        internal int cjv = 24;
        internal int cjw = 28;
        internal int cjx = 29;
    }

    internal sealed class PlayerLslTable
    {
        internal int ddo;

        internal PlayerLslTable()
        {
            ddp();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void ddp()
        {
            ddo = 56;
        }
    }

    internal sealed class LsmTable
    {
        internal int dnt = 8;
    }

    internal sealed class LsnTable
    {

        internal LsnTable()
        {
            cvb();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void cvb()
        {
        }
    }

    internal sealed class LsoTable
    {

        internal LsoTable()
        {
            cxe();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void cxe()
        {
        }
    }

    internal sealed class LspTable
    {

        internal LspTable()
        {
            cqm();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void cqm()
        {
        }
    }

    internal sealed class LsqTable
    {

        internal LsqTable()
        {
            czx();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void czx()
        {
        }
    }

    internal sealed class LsrTable
    {

        internal LsrTable()
        {
            cwe();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void cwe()
        {
        }
    }

    internal sealed class CompetitionRulesTable
    {
        internal int cip;
        internal int ciq;

        internal CompetitionRulesTable()
        {
            InitializeSlotsA();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void InitializeSlotsA()
        {
            cip = 8;
            ciq = 32;
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void InitializeSlotsB()
        {
            InitializeSlotsA();
        }
    }

    internal sealed class CompetitionStageTable
    {
        internal int cix;
        internal int Groups;
        internal int Standings;

        internal CompetitionStageTable()
        {
            ciz();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void ciz()
        {
            cix = 40;
            Groups = 72;
            Standings = 48;
        }
    }

    internal sealed class LsuTable
    {

        internal LsuTable()
        {
            InitializeShortFields();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void InitializeShortFields()
        {
        }
    }

    internal sealed class ContinentTransferPreferenceTable
    {
        internal int cuk;
        internal int cul;
        internal int cum;
        internal int cun;
        internal int cup;
        internal int cuq;
        internal int cur;

        internal ContinentTransferPreferenceTable()
        {
            cus();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void cus()
        {
            cuk = 8;
            cul = 9;
            cum = 10;
            cun = 16;
            cup = 24;
            cuq = 32;
            cur = 40;
        }
    }

    internal sealed class LswTable
    {

        internal LswTable()
        {
            cqs();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void cqs()
        {
        }
    }

    internal sealed class CompetitionStagePrizeMoneyTable
    {
        internal int cja;

        internal CompetitionStagePrizeMoneyTable()
        {
            cjb();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void cjb()
        {
            cja = 8;
        }
    }

    internal sealed class LsyTable
    {

        internal LsyTable()
        {
            cgs();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void cgs()
        {
        }
    }

    internal sealed class NationLtaTable
    {
        internal int ddx;

        internal NationLtaTable()
        {
            ddy();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void ddy()
        {
            ddx = 8;
        }
    }

    internal sealed class LtbTable
    {
        /// <summary>The size of a transfer date record (GameIdTable.Date).</summary>
        internal int dqa = new TransferPlayerTable().TransferId + 4;

        internal LtbTable()
        {
            dqb();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void dqb()
        {
        }
    }

    internal sealed class LtcTable
    {
        internal int dfy;

        internal LtcTable()
        {
            dfz();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void dfz()
        {
            dfy = 8;
        }
    }

    internal sealed class LtdTable
    {

        internal LtdTable()
        {
            csg();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void csg()
        {
        }
    }

    internal sealed class NationAgreementTable
    {
        internal int crz;
        internal int csa;
        internal int csb;
        internal int csc;

        internal NationAgreementTable()
        {
            csd();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void csd()
        {
            crz = 8;
            csa = 16;
            csb = 24;
            csc = 32;
        }
    }

    internal sealed class LtfTable
    {

        internal LtfTable()
        {
            cfx();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void cfx()
        {
        }
    }

    internal sealed class LtgTable
    {

        internal LtgTable()
        {
            dej();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void dej()
        {
        }
    }

    internal sealed class LthTable
    {

        internal LthTable()
        {
            deq();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void deq()
        {
        }
    }

    internal sealed class LtpTable
    {

        internal LtpTable()
        {
            cwr();
        }

        /// <summary>
        /// Lays the fields out in declaration order.
        /// </summary>
        internal void cwr()
        {
        }
    }

    internal sealed class OffsetsTable
    {
        internal int PersonNameSize = 8;
        internal int PersonNameText = 16;
    }

    internal sealed class PersonFieldsTable
    {
        internal GuardedInt CityOfBirth = 8;
        internal GuardedInt CoachingQualifications = 16;
        internal GuardedInt CommonName = 24;
        internal GuardedInt Contract = 32;
        internal GuardedInt DateOfBirth = 40;
        internal GuardedInt Ethnicity = 44;
        internal GuardedInt FirstName = 48;
        internal GuardedInt Flags = 56;
        internal GuardedInt Freeze = 57;
        internal GuardedInt HairColour = 58;
        internal GuardedInt HairLength = 59;
        internal GuardedInt Id = 60;
        internal GuardedInt Information = 72;
        internal GuardedInt InternationalCaps = 80;
        internal GuardedInt InternationalGoals = 81;
        internal GuardedInt Languages = 88;
        internal GuardedInt LastName = 112;
        internal GuardedInt Nation = 120;
        internal GuardedInt OtherContracts = 128;
        internal GuardedInt Personality = 136;
        internal GuardedInt PlayerSid = 152;
        internal GuardedInt Retiring = 156;
        internal GuardedInt RolesAttributes = 160;
        internal GuardedInt SkinColour = 168;
        internal GuardedInt U21Caps = 169;
        internal GuardedInt U21Goals = 170;
        internal GuardedInt CareerPlans = 176;
    }

    internal sealed class PersonInformationFieldsTable
    {
        internal int CountriesLivedIn = 8;
        internal int Relations = 32;
    }

    internal sealed class PersonNameFieldsTable
    {
        internal int Id = 8;
        internal int Name = 16;
        internal int UnknownId1 = 24;
        internal int UnknownId2 = 28;
        internal int UnknownShort = 32;
    }

    internal sealed class Player_LongTermInjuryBuildOffsetsTable
    {
        /// <summary>Where a player's person record lies in it (lrh.dau), where a transfer points.</summary>
        internal int None = 48;
    }

    internal sealed class PlayerSerializableTable
    {
        internal int RowID = 48;
    }

    internal sealed class PlayerStaffOffsetsTable
    {
        internal int Player = 48;
        internal int Staff = 472;
    }

    internal sealed class RelationFieldsTable
    {
        /// <summary>A person's relations lie one after another, a whole record each.</summary>
        internal int EntrySize = 40;
    }

    /// <summary>
    /// The relation record as FieldOffsets2.RelationOffsets lays it out: the value is its level byte
    /// and the data type its relation type; the record ends after the last field there.
    /// </summary>
    internal sealed class RelationOffsetsTable
    {
        internal int Attribute = FieldOffsets2.RelationOffsets.Level;
        internal int Attribute_2 = FieldOffsets2.RelationOffsets.NumberOrReason;
        internal int DataType = FieldOffsets2.RelationOffsets.RelationType;
        internal int Object = FieldOffsets2.RelationOffsets.ObjectAddress;
        internal int ObjectType = FieldOffsets2.RelationOffsets.ObjectType;
        internal int Size = 40;
    }

    internal sealed class RolesOffsetsTable
    {
        internal int AssistantManager = 8;
        internal int Chairman = 9;
        internal int Coach = 10;
        internal int DataAnalyst = 11;
        internal int DirectorOfFootball = 12;
        internal int FitnessCoach = 13;
        internal int GoalkeepingCoach = 14;
        internal int HeadOfYouthDevelopment = 15;
        internal int LoanManager = 16;
        internal int Manager = 17;
        internal int Physio = 18;
        internal int Scout = 19;
        internal int SportsScientist = 20;
        internal int TechnicalDirector = 21;
    }

    internal sealed class SaveGamePathOffsetsTable
    {
        internal int Name = 8;
        // The save's name lies inline (SectionC, the same as Name) in a 256-byte buffer; the
        // pointers to its file extension and to its folder's record follow it.
        internal int SectionC = 8;
        internal int SectionD = 264;
        internal int SectionE = 272;
    }

    internal sealed class ScoutingOffsetsTable
    {
        internal int AssignmentShift = 8;
        internal readonly ScoutingDataOffsetsTable ScoutingDataOffsets = new ScoutingDataOffsetsTable();

        /// <summary>A staff member's coaching attributes, in his record after StaffFields.</summary>
        internal sealed class ScoutingDataOffsetsTable
        {
            internal int Attacking = 56;
            internal int Defending = 57;
            internal int DirtinessAllowance = 58;
            internal int Fitness = 59;
            internal int GKDistribution = 60;
            internal int GKHandling = 61;
            internal int GKShotStopping = 62;
            internal int ManManagement = 63;
            internal int Mental = 64;
            internal int Player = 65;
            internal int SetPieces = 66;
            internal int Tactical = 67;
            internal int Technical = 68;
            internal int Versatility = 69;
            internal int WorkingWithYoungsters = 70;
        }
    }

    internal sealed class ShortlistTable
    {
        internal int Head = 8;
        internal int Manager = 32;
        internal int Name = 40;
    }

    internal sealed class SponsorOffsetsTable
    {
        internal int EndDate = 8;
        /// <summary>The size of a sponsor record (its last field ends at 40), the list's stride.</summary>
        internal int ListOffset = 40;
        internal int StartDate = 24;
        internal int Type = 32;
        internal int Value = 36;
    }

    /// <summary>
    /// A staff member's own fields (CA and PA are written four bytes wide), then his attributes
    /// (ScoutingOffsets, FieldOffsets2.ScoutingOffsets and CoachTacticsOffsets); his person record
    /// starts at Size.
    /// </summary>
    internal sealed class StaffFieldsTable
    {
        internal int AttackingFormation = 8;
        internal int Ca = 12;
        internal int CurrentReputation = 16;
        internal int DefensiveFormation = 18;
        internal int HomeReputation = 20;
        internal int Knowledges = 24;
        internal int Pa = 32;
        internal int PrimaryFormation = 36;
        internal int SecondaryFormation = 37;
        internal int Size = 112;
        internal int Tendencies = 40;
        internal int WorldReputation = 48;
    }

    internal sealed class TeamTable
    {
        internal int Captain = 8;
        internal int Club = 16;
        internal int Cohesion = 24;
        internal int EuropeanCompetition = 48;
        internal int Flags = 56;
        internal int League = 64;
        internal int Manager = 72;
        internal int NextMatch = 80;
        internal int Players = 88;
        internal int Stadium = 112;
        internal int SubCaptain = 120;
        internal int Type = 128;
        internal int TeamDetails = 136;
    }

    internal sealed class TeamIdsTable
    {
        internal int ID = 144;
        internal int ID2 = 148;
        internal int RowID = 152;
    }

    internal sealed class TeamTacticsTable
    {
        internal int DateOne = 8;
        internal int DateTwo = 16;
        internal int TeamType = 24;
    }

    internal sealed class TrainingTable
    {
        internal int Club = 8;
        internal int Gamer = 16;
        internal int NumberOfUnknownObjects = 24;
        internal int UnknownObjects = 32;
    }

    internal sealed class TrainingNewPositionTable
    {
        internal int Position = 12;
        internal int Role = 14;
        internal int Value = 16;
    }

    internal sealed class TransferOffsetsTable
    {
        internal int PlayerStaff = 8;
    }

    internal sealed class TransferPlayerTable
    {
        internal int Date = 8;
        internal int PlayerId = 16;
        internal int TransferId = 24;
    }

    internal sealed class TransfersTable
    {
        internal int ArrangeFriendly = 8;
        internal int BuyerTeam = 16;
        internal int PersonAddress = 24;
        internal int SellingTeam = 32;
        internal int strStatus = 40;
        internal int TransferId = 44;
        internal int TransferNode = 48;
        internal int TransferType = 56;
        internal int Value = 60;
    }

    internal sealed class TransferWindowDateOffsetsTable
    {
        internal int DayOfMonth = 8;
        internal int DayOfYear = 10;
        internal int Month = 12;
        internal int UsesCurrentYear = 13;
    }

    internal sealed class TransferWindowOffsetsTable
    {
        internal int DayOfYearEnable = 8;
        internal int EndDateObject = 16;
        internal int ExtraDateObject = 24;
        internal int JuniorSaleListDateObject = 32;
        internal int SquadListDateObject = 40;
        internal int StartDateFlagObject = 48;
        internal int StartDateObject = 56;
        internal int VisibleFlag = 64;
        internal int WindowType = 65;
    }

    internal sealed class UnknownTrainingOffsetsTable
    {
        internal int CoachesAssignments = 8;
    }

    internal sealed class VarSettingsTable
    {
        internal int Size = 24;
    }

    internal sealed class VarSettingsOffsetsTable
    {
        internal int FromDate = 8;
        internal int TvMatchesOnly = 16;
        internal int Type = 17;
        internal int EnableVarDatabaseSettings = 18;
    }

    internal sealed class WageContributionOffsetsTable
    {
        internal int Amount = 8;
        internal int Date = 16;
        internal int PayingClub = 24;
        internal int PersonRowNum = 32;
        internal int ReceivingClub = 40;
        internal int StopDate = 48;
    }

    internal sealed class WeatherOffsetsTable
    {
        internal int AutumnStart = 8;
        internal int ID = 16;
        internal int ID2 = 20;
        internal int RowID = 24;
        internal int SpringStart = 32;
        internal int SummerStart = 40;
        internal int WeatherName = 48;
        internal int WinterStart = 56;
    }
}

internal sealed partial class NativeLayout
{
    internal int dae;
    internal int daf;
    internal int dag;
    internal int dai;
    internal int daj;
    internal int dak;
    internal int dal;
    internal int dam;
    internal int dan;
    internal int daq;
    internal int dar;
    internal int das;
    internal int dat;
    internal int dau;
    internal int dav;
    internal int daw;
    internal int dax;
    internal int day;
    internal ResultKind daz;
    internal ResultKind dba;

    internal NativeLayout()
    {
        dbd();
    }

    /// <summary>
    /// Lays the fields out in declaration order.
    /// </summary>
    internal void dbd()
    {
        dae = 8;
        daf = 16;
        dag = 24;
        dai = 28;
        daj = 30;
        dak = 32;
        dal = 34;
        dam = 36;
        dan = 38;
        daq = 40;
        dar = 42;
        // Morale and the declared nation lie after the ratings and the asking value (RecordNext,
        // RecordPrev, AskValue), clear of the date the player reads at 44.
        das = 376;
        dat = 377;
        dau = 48;
        dav = 336;
        daw = 344;
        dax = 352;
        day = 360;
    }
}

internal sealed partial class MethodBodyLayout
{
    internal int dib;
    internal int dic;
    internal int did;
    internal int die;
    internal int dif;
    internal int dig;
    internal int dih;
    internal int dij;
    internal int dik;
    internal int dil;
    internal int dim;
    internal int din;
    internal int dip;
    internal int diq;
    internal int dir;
    internal int dis;
    internal int dit;
    internal int diu;
    internal int div;
    internal int diw;
    internal int dix;
    internal int djc;
    internal int djd;
    internal int dje;
    internal int djf;
    internal int djg;
    internal int djh;
    internal int dji;
    internal int djj;
    internal ResultKind djk;

    internal MethodBodyLayout()
    {
        djm();
    }

    /// <summary>
    /// Lays the fields out in declaration order.
    /// </summary>
    internal void djm()
    {
        dib = 8;
        dic = 12;
        did = 16;
        die = 24;
        dif = 32;
        dig = 40;
        dih = 48;
        dij = 56;
        dik = 60;
        dil = 64;
        dim = 68;
        din = 69;
        dip = 70;
        diq = 71;
        dir = 72;
        dis = 80;
        dit = 88;
        diu = 96;
        div = 104;
        diw = 112;
        dix = 120;
        djc = 128;
        djd = 136;
        dje = 144;
        djf = 152;
        djg = 153;
        djh = 154;
        dji = 160;
        djj = 168;
    }
}

internal sealed partial class TimingBlock
{
    internal ResultKind dpe;

    internal TimingBlock()
    {
        dpf();
    }

    /// <summary>
    /// Lays the fields out in declaration order.
    /// </summary>
    internal void dpf()
    {
    }
}
