using Newtonsoft.Json;

namespace Norvatec.Framework.GameObjects
{
    partial class Player
    {
        /// <summary>
        /// The oldest age at which a player still counts as a wonderkid.
        /// </summary>
        internal const int WonderKidMaximumAge = 21;

        /// <summary>
        /// The lowest potential ability a wonderkid has.
        /// </summary>
        internal const int WonderKidMinimumPotentialAbility = 150;

        /// <summary>
        /// A young player of high potential: at most WonderKidMaximumAge years old, with a
        /// potential ability of at least WonderKidMinimumPotentialAbility.
        /// </summary>
        [JsonIgnore]
        public bool IsWonderKid => Age <= WonderKidMaximumAge && PotentialAbility >= WonderKidMinimumPotentialAbility;
    }
}
