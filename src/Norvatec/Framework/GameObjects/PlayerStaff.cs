using Norvatec.Framework.IO;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// Class representing a player that is also a staff member.
    /// </summary>
    internal class PlayerStaff : Player
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PlayerStaff"/> class.
        /// </summary>
        /// <param name="address">The address.</param>
        /// <param name="context">The game context.</param>
        public PlayerStaff(Address address, IGameEntity context) : base(address + context.Context.Database.Schema.PlayerStaffOffsets.Player, context)
        {
            // Sets the pointer to the player.
            RecordAddress = address + Schema.PlayerStaffOffsets.Player;

            // Sets the base address of the BaseObject.
            Address = address;
        }

        /// <summary>
        /// Checks whether the object is valid and its abilities are within range.
        /// </summary>
        /// <returns>True if the object is valid, false otherwise.</returns>
        internal override bool IsValid()
        {
            // The base checks run first, so the abilities are only read from a record the Player
            // checks already accept.
            if (!base.IsValid()) return false;

            // Each ability is read once from live memory, so all three comparisons below use the
            // same values.
            short currentAbility = CurrentAbility;
            short potentialAbility = PotentialAbility;

            // Both abilities must lie in 0..300 inclusive, and current may not exceed potential.
            // For example, 150/140 fails, while 140/150 and 0/0 pass.
            return currentAbility >= 0 && currentAbility <= 300
                && potentialAbility >= 0 && potentialAbility <= 300
                && currentAbility <= potentialAbility;
        }

        /// <summary>
        /// Gets the staff table of the current player staff.
        /// </summary>
        [JsonIgnore]
        public Staff Staff => new Staff(Address + Schema.PlayerStaffOffsets.Staff, Context);

        /// <summary>
        /// The interested clubs property. Not to be used.
        /// </summary>
        public override List<Club> InterestedClubs => new List<Club>();

        /// <summary>
        /// The number of interested clubs property. Not to be used.
        /// </summary>
        public override int NumberOfInterestedClubs => 0;
        
        #region Overrides

        /// <summary>
        /// Checks whether the given club is among the interested clubs. Always false for a player staff.
        /// </summary>
        /// <param name="clubId">The club id.</param>
        /// <returns>False.</returns>
        public override bool ContainsInterestedClub(int clubId) => false;
        #endregion
    }
}
