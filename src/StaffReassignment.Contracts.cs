using Norvatec.Framework.GameObjects;

/// <summary>
/// The swaps behind a reassignment: the club contracts (msl), the national-team contracts (hdq)
/// and, between two gamers, their trainings (hdo).
/// </summary>
internal partial class StaffReassignment
{
    /// <summary>
    /// Swaps the club contracts; each contract is then pointed at its new holder.
    /// </summary>
    private void msl()
    {
        var contract = CurrentStaff.ContractAddress;
        var contract2 = OtherStaff.ContractAddress;
        CurrentStaff.ContractAddress = contract2;
        OtherStaff.ContractAddress = contract;
        LinkHolder(CurrentStaff.Contract, CurrentStaff);
        LinkHolder(OtherStaff.Contract, OtherStaff);
    }

    /// <summary>
    /// Swaps the national-team contracts; each contract is then pointed at its new holder.
    /// </summary>
    private void hdq()
    {
        var contract = CurrentStaff.NationalTeamContract;
        var contract2 = OtherStaff.NationalTeamContract;
        CurrentStaff.NationalTeamContract = contract2;
        OtherStaff.NationalTeamContract = contract;
        LinkHolder(contract2, CurrentStaff);
        LinkHolder(contract, OtherStaff);
    }

    /// <summary>
    /// Each gamer takes over the other's training.
    /// </summary>
    private void hdo(Gamer gamer, Gamer gamer2)
    {
        var filter = new GamerTrainingFilter { FirstGamer = gamer, SecondGamer = gamer2 };
        var training = gamer.Context.mfp.Find(filter.MatchesFirstGamer);
        var training2 = gamer.Context.mfp.Find(filter.MatchesSecondGamer);
        if (training != null)
            training.Gamer = gamer2;
        if (training2 != null)
            training2.Gamer = gamer;
    }

    private static void LinkHolder(Contract contract, Staff holder)
    {
        if (contract != null && !contract.IsNull)
            contract.PersonPointer = holder.RecordAddress;
    }
}
