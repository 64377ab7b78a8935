/// <summary>
/// Field tables of the nation, country, income, name and transfer-preference structures, laid
/// out like FieldOffsets2.
/// </summary>
/// <remarks>
/// NationStructure and CountrySubStructures are the nation's record under the names of
/// NationalTeamContainer: a field that the nation's older tables (AbstractClubTable lql,
/// NationLraTable lra) also name lies where they lay it; the container's own fields follow the
/// nation's (to 450). The attendances, colours and kits lie in the record that PointerToKits
/// points to (the club's detail record, lql.cgt).
/// </remarks>
internal static class NationStructure
{
    internal const int ContinentTransferLimitationsList = 344; // lra.cta
    internal const int EuroCoefficientList = 224; // lra.csv
    internal const int FaFinancialPower = 378; // lra.cti
    internal const int FaPatience = 374; // lra.cte
    internal const int FifaPosition = 208; // lra.cso
    internal const int FifaScore = 210; // lra.csp
    internal const int ForeignManagerLikelyhood = 376; // lra.ctg
    internal const int IdLocation = 24; // lql.cgv
    internal const int ImportanceRatingBegin = 213; // lra.csr
    internal const int ImportanceRatingEnd = 450;
    internal const int MaxYouthAge = 449; // lra.ctu
    internal const int MultipleAssistantManagers = 451;
    internal const int NationalityPointer = 456;
    internal const int NationalTeamsList = 64; // lql.chb
    internal const int NationTransferLimitationsList = 320; // lra.csz
    internal const int YearAffiliatedToFederation = 370; // lra.ctc
    internal const int YearAffiliatedToFifa = 368; // lra.ctb
    internal const int YearAssociationFormed = 372; // lra.ctd
    internal const int YouthRating = 375; // lra.ctf
}

internal static class CountrySubStructures
{
    internal const int AverageAttendance = 168; // lql.chq
    internal const int MaximumAttendance = 176; // lql.chs
    internal const int MinimumAttendance = 172; // lql.chr
    internal const int NatCoachesList = 144; // lql.chn
    internal const int NatPhysioList = 120; // lql.chm
    internal const int ParentBackgroundColor = 444;
    internal const int ParentForegroundColor = 440;
    internal const int ParentKitsList = 208; // lql.chu
    internal const int PointerToKits = 8; // lql.cgt
    internal const int RelationsList = 88; // lql.chc
    internal const int TeamsList = 64; // lql.chb
}

/// <summary>
/// A club's sponsor record, which Sponsor reads by Schema.SponsorOffsets: the fields both read lie
/// where that table lays them (dates of four bytes, the type a byte, the value an int, 40 bytes in
/// all); the two flags only this reader knows lie in the gap after the end date.
/// </summary>
internal static class OtherIncomeSubStructures
{
    internal const int EndDatePointer = 8;
    internal const int FixedValuePointer = 16;
    internal const int IncomeTypePointer = 32;
    internal const int NeesRenewingPointer = 20;
    internal const int StartDatePointer = 24;
    internal const int TotalValuePointer = 36;
}

internal static class LastNameStructure
{
    internal const int Name = 8;
}

internal static class FirstNameStructure
{
    internal const int Name = 8;
}

internal static class CommonNameStructure
{
    internal const int Name = 8;
}

internal static class NationTransferPreferenceStructure
{
    internal const int Size = 8;
}

internal static class ContinentTransferPreferenceStructure
{
    internal const int Size = 8;
}
