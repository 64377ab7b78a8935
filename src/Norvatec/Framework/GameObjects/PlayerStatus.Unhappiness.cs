using Norvatec.Framework.Constants;

namespace Norvatec.Framework.GameObjects
{
    internal partial class PlayerUnhappiness
    {
        /// <summary>
        /// A motive counts while its end date is unset or still ahead of the game's date; ending it
        /// sets the end date to the game's date.
        /// </summary>
        public bool IsActive => EndDate == GameDataConstants.DefaultUnsetDate || EndDate > Context.CurrentDate;
    }
}
