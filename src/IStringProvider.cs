/// <summary>
/// The machine's identity for the licence (MachineIdProvider): a short id and the description of
/// the parts it was made from.
/// </summary>
internal interface IStringProvider
{
    string GetTitle();

    string GetSubtitle();
}
