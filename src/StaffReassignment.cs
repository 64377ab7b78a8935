using Norvatec.Framework.GameObjects;

internal partial class StaffReassignment : TransferActionBase
{

    /// <summary>
    /// The other staff member and both options are set after construction; nothing is checked until
    /// EvaluateAssignment runs.
    /// </summary>
    public StaffReassignment(Staff staff)
    {
        CurrentStaff = staff;
    }

    public bool IsOnLoan { get; set; }

    public bool IsNationalFocus { get; set; }

    public Staff CurrentStaff { get; private set; }

    public Staff OtherStaff { get; set; }

    /// <summary>
    /// Ready only when every check passes; any other report level counts as not ready.
    /// </summary>
    internal override bool __n310fc48bc1ca463bacf0e83b()
    {
        var result = EvaluateAssignment();
        return ReportLevel.Success == result;
    }

    /// <summary>
    /// Checks run in order and stop at the first failure, so ValidateGamerJobs only runs once both
    /// staff members are known to be non-null.
    /// </summary>
    internal ReportLevel EvaluateAssignment()
    {
        var result = ValidateStaffPair();
        if (result == ReportLevel.Success)
        {
            result = ValidateOptions();
        }

        if (result == ReportLevel.Success)
        {
            result = ValidateGamerJobs();
        }

        return result;
    }

    private ReportLevel ValidateStaffPair()
    {
        if (CurrentStaff == null || OtherStaff == null)
        {
            return ReportLevel.MissingStaff;
        }

        // A matching address means both sides are the same game record, and a swap with itself is
        // rejected.
        if (CurrentStaff.Address == OtherStaff.Address)
        {
            return ReportLevel.NonExistent;
        }

        if (IsOnLoan)
        {
            var job = CurrentStaff.Job;
            var job2 = OtherStaff.Job;
            // Club jobs must match unless either side has the default job type. Two managers pass,
            // but a manager and a chairman are refused.
            if (job != job2 && job != default(JobType) && job2 != default(JobType))
            {
                return ReportLevel.ActionNotAllowed;
            }
        }

        if (IsNationalFocus)
        {
            var nationJob = CurrentStaff.NationJob;
            var nationJob2 = OtherStaff.NationJob;
            // The same rule applies to national-team jobs.
            if (nationJob != nationJob2 && nationJob != default(JobType) && nationJob2 != default(JobType))
            {
                return ReportLevel.ActionNotAllowed;
            }
        }

        return ReportLevel.Success;
    }

    internal override void ShowNotReadyMessage()
    {
        base.ShowNotReadyMessage();
        // Coaching duties are swapped whichever options are set, even when only the national
        // option is on.
        ReassignCoachingDuties();
        if (IsOnLoan)
        {
            // Teams and jobs are read into locals before any assignment, so the second AssignJob
            // still uses each side's original post.
            var team = CurrentStaff.Team;
            var team2 = OtherStaff.Team;
            var job = CurrentStaff.Job;
            var job2 = OtherStaff.Job;
            msl();
            // Each side's old post goes to the other: CurrentStaff's job on its team passes to
            // OtherStaff, and the reverse.
            AssignJob(team, CurrentStaff, OtherStaff, job);
            AssignJob(team2, OtherStaff, CurrentStaff, job2);
            if (CurrentStaff is Gamer gamer && OtherStaff is Gamer gamer2)
            {
                hdo(gamer, gamer2);
            }
        }

        if (IsNationalFocus)
        {
            var nationalTeam = CurrentStaff.NationalTeam;
            var nationalTeam2 = OtherStaff.NationalTeam;
            var nationJob = CurrentStaff.NationJob;
            var nationJob2 = OtherStaff.NationJob;
            hdq();
            AssignJob(nationalTeam, CurrentStaff, OtherStaff, nationJob);
            AssignJob(nationalTeam2, OtherStaff, CurrentStaff, nationJob2);
        }
    }

    private void ReassignCoachingDuties()
    {
        foreach (var training in CurrentStaff.Context.mfp)
        {
            foreach (var trainingObject in training.UnknownTrainingObjects)
            {
                // FindItem returns only the first match, or null when there is none, so at most
                // one assignment per training object moves for each side.
                var coachesAssignment = trainingObject.CoachesAssignments.FindItem(IsCurrentStaffAssignment);
                // A duty moves only when that staff member is under contract with the club that
                // owns this training.
                if (coachesAssignment != null && CurrentStaff.HasContract && CurrentStaff.Contract.Club.Address == training.Club.Address)
                {
                    coachesAssignment.Coach = OtherStaff;
                }

                coachesAssignment = trainingObject.CoachesAssignments.FindItem(IsOtherStaffAssignment);
                if (coachesAssignment != null && OtherStaff.HasContract && OtherStaff.Contract.Club.Address == training.Club.Address)
                {
                    coachesAssignment.Coach = CurrentStaff;
                }
            }
        }
    }

    private void AssignJob(Norvatec.Framework.GameObjects.Team team, Norvatec.Framework.GameObjects.Staff previousStaff, Norvatec.Framework.GameObjects.Staff newStaff, JobType job)
    {
        // When a side has no team, there is no post to hand over.
        if (team == null)
        {
            return;
        }

        var club = team.Club;
        // Chairman is set on the club and manager on the team. Each is a single post that is
        // overwritten, and the calls below are skipped.
        if (job == JobType.Chairman)
        {
            club.Chairman = newStaff;
            return;
        }

        if (job == JobType.Manager)
        {
            team.Manager = newStaff;
            return;
        }

        club.AreCoachesSame(previousStaff, newStaff);
        club.AreDirectorsSame(previousStaff, newStaff);
        club.ArePhysiosSame(previousStaff, newStaff);
        club.AreScoutsSame(previousStaff, newStaff);
    }

    private ReportLevel ValidateGamerJobs()
    {
        var job = CurrentStaff.Job;
        var job2 = OtherStaff.Job;
        // A Gamer may only take a manager post or a free job, so the other side's job must be one
        // of these. This is checked both ways.
        if (CurrentStaff is Gamer && !IsManagerOrFree(job2))
        {
            return ReportLevel.InvalidGamerJob;
        }

        if (OtherStaff is Gamer && !IsManagerOrFree(job))
        {
            return ReportLevel.InvalidGamerJob;
        }

        return ReportLevel.Success;
    }

    private bool IsManagerOrFree(JobType job)
    {
        return job == JobType.Manager || job == JobType.Free;
    }

    private ReportLevel ValidateOptions()
    {
        if (!IsOnLoan && !IsNationalFocus)
        {
            return ReportLevel.NoOptionSelected;
        }

        return ReportLevel.Success;
    }

    private bool IsCurrentStaffAssignment(CoachesAssignment assignment)
    {
        return assignment.CoachPersonMemoryAddress == CurrentStaff.RecordAddress;
    }

    private bool IsOtherStaffAssignment(CoachesAssignment assignment)
    {
        return assignment.CoachPersonMemoryAddress == OtherStaff.RecordAddress;
    }

    private sealed class GamerTrainingFilter
    {
        public Gamer FirstGamer;

        public Gamer SecondGamer;

        internal bool MatchesFirstGamer(Training training)
        {
            return training.Gamer.Address == FirstGamer.Address;
        }

        internal bool MatchesSecondGamer(Training training)
        {
            return training.Gamer.Address == SecondGamer.Address;
        }
    }
}
