/*
 * Shows the first-team scout count the board advises, on top of the base advised-staff view. It
 * passes 1 to the base constructor.
 */
using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Clubs
{
    class BoardStaffAdvisedForFirstTeamViewModel : BoardStaffAdvisedForTeamViewModel, Interfaces.IGenericView, Interfaces.ISavableView
    {
        public BoardStaffAdvisedForFirstTeamViewModel(Gamer gamer, Team team) : base(gamer, team, 1) { }

        public int BoardNumberOfScoutsAdvised
        {
            get => boardNumberOfScoutsAdvised;
            set => RaiseAndSetIfChanged(ref boardNumberOfScoutsAdvised, value);
        }

        public int BoardMinimumNumberOfScoutsAdvised
        {
            get => boardMinimumNumberOfScoutsAdvised;
            private set => RaiseAndSetIfChanged(ref boardMinimumNumberOfScoutsAdvised, value);
        }

        public override void LoadView()
        {
            base.LoadView();
            if (IsVisible)
            {
                // The stored gamer value is only the extra above the coaching-tier minimum. With a
                // tier of 2 and a stored value of 3, the view shows 5, with a minimum of 2.
                var numScoutsRequired = gamer.GetFirstTeamCoachingTier(team);
                BoardNumberOfScoutsAdvised = gamer.BoardNumberOfScoutsAdvised + numScoutsRequired;
                BoardMinimumNumberOfScoutsAdvised = numScoutsRequired;
            }
        }

        /// <summary>
        /// This reverses the addition done in LoadView. In the example, saving 5 writes 5 − 2 = 3
        /// back, before the base class saves its own changes.
        /// </summary>
        public override string SaveViewChanges()
        {
            if (IsVisible)
                gamer.BoardNumberOfScoutsAdvised = (sbyte)(BoardNumberOfScoutsAdvised - BoardMinimumNumberOfScoutsAdvised);
            return base.SaveViewChanges();
        }


        private int boardNumberOfScoutsAdvised;
        private int boardMinimumNumberOfScoutsAdvised;
    }
}
