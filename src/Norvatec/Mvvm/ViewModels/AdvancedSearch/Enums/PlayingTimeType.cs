/*
 * Squad status kinds for a player. Their values are implicit, so they run from 0 to 22 with no
 * gaps.
 */
namespace Norvatec.Mvvm.ViewModels.AdvancedSearch.Enums
{
    internal enum PlayingTimeType
    {
        Unset,
        Star,
        ImportantPlayer,
        RegularStarter,
        SquadPlayer,
        ImpactSub,
        /// <summary>
        /// SquadPlayer2, FringePlayer2, CupGoalkeeper2 and EmergencyBackup2 are separate values,
        /// and inserting a member would shift every later value.
        /// </summary>
        SquadPlayer2,
        FringePlayer,
        FringePlayer2,
        EmergencyBackup,
        BreakthroughProspect,
        FutureProspect,
        HotProspect,
        Youngster,
        BTeamRegular,
        FirstChoiceGoalkeeper,
        CupGoalkeeper,
        DomesticCupGoalkeeper,
        ContinentalCupGoalkeeper,
        CupGoalkeeper2,
        Backup,
        EmergencyBackup2,
        SurplusToRequirements,

        /// <summary>
        /// The name the filters use for Unset: every team status.
        /// </summary>
        All = Unset
    }
}
