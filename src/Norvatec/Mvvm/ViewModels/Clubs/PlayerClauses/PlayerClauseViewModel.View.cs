namespace Norvatec.Mvvm.ViewModels.Clubs.PlayerClauses
{
    internal abstract partial class PlayerClauseViewModel<T>
    {
        /// <summary>
        /// Reads the clause's player and club. Subclasses add their own fields after this call.
        /// Runs from the constructor, so it reads only clause.
        /// </summary>
        protected virtual void LoadView()
        {
            if (clause == null)
            {
                return;
            }

            Player = clause.Player;
            Club = clause.Club;
            PlayerName = Player?.DisplayedName ?? string.Empty;
        }
    }
}
