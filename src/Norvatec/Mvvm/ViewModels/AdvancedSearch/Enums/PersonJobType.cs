/*
 * Job kinds for a person, with Free at 0. Apart from Player at 1, each job has an even value, and
 * the values leave gaps between them.
 */
namespace Norvatec.Mvvm.ViewModels.AdvancedSearch.Enums
{
    internal enum PersonJobType
    {
        /// <summary>
        /// Unset at -1 lies below every job number, so it cannot clash with Free at 0.
        /// </summary>
        Unset = -1,
        Free = 0,
        Player = 1,
        Coach = 2,
        Chairman = 4,
        Director = 6,
        ManagingDirector = 8,
        DirectorOfFootball = 10,
        Physio = 12,
        Scout = 14,
        Manager = 16,
        AstManager = 20,
        GeneralManager = 24,
        FitnessCoach = 26,
        GKCoach = 34, 
        ChiefDataAnalyst = 36, 
        ChiefDoctor = 38, 
        ManagerU21 = 40, 
        DataAnalyst = 42, 
        ChiefScout = 44, 
        Doctor = 46, 
        YouthCoach = 48, 
        HeadPhysio = 50, 
        ManagerU19 = 52, 
        FirstTeamCoach = 54, 
        HeadOfYouthDevelopment = 64, 
        Owner = 66, 
        /// <summary>
        /// CaretakerManager jumps to 144, far past the other jobs.
        /// </summary>
        CaretakerManager = 144,

        /// <summary>
        /// The name the filters use for Unset: any job.
        /// </summary>
        NotSpecified = Unset,
    }
}
