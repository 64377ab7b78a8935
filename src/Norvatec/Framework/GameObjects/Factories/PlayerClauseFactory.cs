/*
 * Builds player clause objects from game memory by working out which clause class each memory
 * object belongs to. An unrecognised vtable is probed by constructing each candidate class in turn
 * and asking whether the result is valid; the first class that accepts is recorded against that
 * object's vtable. The static Create keeps one factory per game context, so later objects with a
 * recorded vtable are built directly without probing. ListNames pairs five clause names with their
 * classes for the base factory.
 */
using Norvatec.Framework.GameObjects.PlayerClauses;
using Norvatec.Framework.IO;
using System;
using System.Collections.Generic;

namespace Norvatec.Framework.GameObjects.Factories
{
    internal class PlayerClauseFactory : BaseObjectFactory<PlayerClause>
    {
        public PlayerClauseFactory(GameContext gameContext)
            : base(gameContext, true, false)
        {
            mPlayerClausesDictionary = new Dictionary<Address, Type> { };
            ListNames = new List<KeyValuePair<string, Type>>
            {
                new KeyValuePair<string, Type>("APPEARANCE_MONEY_INFO", typeof(AppearanceMoneyClause)),
                new KeyValuePair<string, Type>("COMPETITION_BONUS_INFO", typeof(CompetitionBonusClause)),
                new KeyValuePair<string, Type>("NEXT_SALE_PERCENTAGE_INFO", typeof(SellOnClause)),
                new KeyValuePair<string, Type>("ARRANGED_FRIENDLY_INFO", typeof(ArrangeFriendlyClause)),
                new KeyValuePair<string, Type>("PLAYER_BUY_BACK_INFO", typeof(PlayerBuyBackClause)),
            };
            mTypeIdDictionary = new Dictionary<int, Type> { };
            IgnoredNames = new HashSet<string>
            {
                "EPPP_APPEARANCE_MONEY_INFO"
            };
        }

        protected override bool IsValid(PlayerClause clause)
            => clause.IsValid();

        protected override PlayerClause Create(Address objectAddress, Address itemVTable)
        {
            if (!itemVTable.IsValidPointer())
                return null;

            // Probe order matters: an object accepted by more than one class becomes the first
            // accepting class in this sequence.
            var appearanceMoneyClause = TryCreateGeneric<AppearanceMoneyClause>(objectAddress, GameContext);
            if (appearanceMoneyClause is not null)
                return appearanceMoneyClause;

            var competitionBonusClause = TryCreateGeneric<CompetitionBonusClause>(objectAddress, GameContext);
            if (competitionBonusClause is not null)
                return competitionBonusClause;

            var sellOnClause = TryCreateGeneric<SellOnClause>(objectAddress, GameContext);
            if (sellOnClause is not null)
                return sellOnClause;

            var arrangedFriendlyClause = TryCreateGeneric<ArrangeFriendlyClause>(objectAddress, GameContext);
            if (arrangedFriendlyClause is not null)
                return arrangedFriendlyClause;

            var playerBuyBackClause = TryCreateGeneric<PlayerBuyBackClause>(objectAddress, GameContext);
            if (playerBuyBackClause is not null)
                return playerBuyBackClause;

            return null;
        }

        private PlayerClause TryCreateGeneric<T>(Address objectAddress, GameContext gameContext)
            where T : PlayerClause
        {
            // A class already recorded for some vtable is not probed again, so each clause class
            // is bound to at most one vtable.
            if (mPlayerClausesDictionary.ContainsValue(typeof(T)))
                return null;

            // Each candidate needs a constructor taking an address and a game context. The object
            // is built before its validity is known and is discarded when IsValid fails.
            var instance = (T)Activator.CreateInstance(typeof(T), objectAddress, gameContext);
            var isValid = instance.IsValid();
            if (isValid)
            {
                mPlayerClausesDictionary.Add(instance.VTable, typeof(T));
                return instance;
            }

            return null;
        }

        /// <summary>
        /// The weak table ties each factory's lifetime to its game context, so a factory is
        /// released along with its context.
        /// </summary>
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<GameContext, PlayerClauseFactory> contextFactories = new();

        /// <summary>
        /// The form the older objects call: the clause at an address, or null when no clause class
        /// accepts it. Each game context keeps one factory, so a vtable whose class was found once
        /// is made as that class again without probing.
        /// </summary>
        internal static object Create(Address a, IGameEntity ga)
        {
            // The entity passed in must be a GameContext, or the cast throws. A vtable already
            // recorded is created directly as its class; any other vtable goes through probing,
            // which may record it for later calls.
            var factory = contextFactories.GetValue((GameContext)ga, context => new PlayerClauseFactory(context));
            var itemVTable = BaseObject.GetVTableAddress(a, factory.GameContext);
            return factory.mPlayerClausesDictionary.TryGetValue(itemVTable, out var type)
                ? factory.CreateInstance(type, a)
                : factory.Create(a, itemVTable);
        }
    }
}
