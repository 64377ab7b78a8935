/*
 * Base types for the player clause view models: the non-generic class holds player, club and
 * player name and declares SaveChanges and GetClauseType, letting clause view models of any clause
 * type share one type, and the generic class stores the typed clause.
 */
using System;
using Avalonia.Interactivity;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.PlayerClauses;

namespace Norvatec.Mvvm.ViewModels.Clubs.PlayerClauses
{
    internal abstract class PlayerClauseViewModel : ViewModel
    {
        protected Player player;
        protected Club club;
        protected string playerName;

        protected PlayerClauseViewModel()
        { }

        public Player Player
        {
            get => player;
            set => RaiseAndSetIfChanged(ref player, value);
        }

        public Club Club
        {
            get => club;
            set => RaiseAndSetIfChanged(ref club, value);
        }

        public string PlayerName
        {
            get => playerName;
            protected set => RaiseAndSetIfChanged(ref playerName, value);
        }

        /// <summary>
        /// Computed by GetClauseType on each read; no change notification is raised for it.
        /// </summary>
        public string Type => GetClauseType();

        internal abstract void SaveChanges();

        protected abstract string GetClauseType();
    }

    internal abstract partial class PlayerClauseViewModel<T> : PlayerClauseViewModel
        where T : PlayerClause
    {
        protected readonly T clause;

        internal PlayerClauseViewModel(T clause)
        {
            this.clause = clause;
            // clause is set first because this virtual call can reach a derived LoadView that
            // reads clause.
            LoadView();
        }
    }
}
