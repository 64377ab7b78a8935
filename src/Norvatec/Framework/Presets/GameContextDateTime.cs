using System;
using System.Collections.Generic;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.Presets
{
    /// <summary>
    /// The game dates on which the presets last changed each property of each game object: the
    /// runners take the instance before they write, and the property runner records the game's
    /// date after each write that succeeded.
    /// </summary>
    internal class GameContextDateTime
    {
        private static GameContextDateTime instance;

        private readonly Dictionary<(Address, string), DateTime> dates = new Dictionary<(Address, string), DateTime>();

        internal static GameContextDateTime Instance => instance ??= new GameContextDateTime();

        /// <summary>
        /// Records the game date of the target's game as the date its property last changed. A
        /// target without a game records nothing.
        /// </summary>
        internal void UpdateDate(BaseObject target, string propertyPath)
        {
            if (target?.Context == null || string.IsNullOrEmpty(propertyPath))
            {
                return;
            }

            lock (dates)
            {
                dates[(target.Address, propertyPath)] = target.Context.CurrentDate;
            }
        }
    }
}
