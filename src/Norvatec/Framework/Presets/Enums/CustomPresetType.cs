namespace Norvatec.Framework.Presets.Enums
{
    public enum CustomPresetType
    {
        RegisterUEFA = 0,
        /// <summary>
        /// Implicitly 1, following RegisterUEFA at 0.
        /// </summary>
        RemoveInternationalWithdrawal,
        /// <summary>
        /// The name the preset runner and the default presets use for RegisterUEFA.
        /// </summary>
        UefaRegistration = RegisterUEFA,
        SquadRegistration = 2,
        LibertadoresRegistration,
        ClubWorldChampionshipRegistration,
        TrainedAtCurrentClub,
        TrainedInCurrentNation,
        CreateHistoryPoint,
        ImproveTeamCohesion,
        DestroyTeamCohesion,
        MajorLeagueSoccerRegistration,
        NorthAmericanChampionsLeagueRegistration
    }
}
