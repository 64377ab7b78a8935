/// <summary>
/// Field tables of the nation, country, income, name and transfer-preference structures, laid
/// out like FieldOffsets2.
/// </summary>
internal static class NationStructure
{
    internal const int ContinentTransferLimitationsList = 8;
    internal const int EuroCoefficientList = 16;
    internal const int FaFinancialPower = 24;
    internal const int FaPatience = 32;
    internal const int FifaPosition = 40;
    internal const int FifaScore = 48;
    internal const int ForeignManagerLikelyhood = 56;
    internal const int IdLocation = 64;
    internal const int ImportanceRatingBegin = 72;
    internal const int ImportanceRatingEnd = 80;
    internal const int MaxYouthAge = 88;
    internal const int MultipleAssistantManagers = 96;
    internal const int NationalityPointer = 104;
    internal const int NationalTeamsList = 112;
    internal const int NationTransferLimitationsList = 120;
    internal const int YearAffiliatedToFederation = 128;
    internal const int YearAffiliatedToFifa = 136;
    internal const int YearAssociationFormed = 144;
    internal const int YouthRating = 152;
}

internal static class CountrySubStructures
{
    internal const int AverageAttendance = 8;
    internal const int MaximumAttendance = 16;
    internal const int MinimumAttendance = 24;
    internal const int NatCoachesList = 32;
    internal const int NatPhysioList = 40;
    internal const int ParentBackgroundColor = 48;
    internal const int ParentForegroundColor = 56;
    internal const int ParentKitsList = 64;
    internal const int PointerToKits = 72;
    internal const int RelationsList = 80;
    internal const int TeamsList = 88;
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
