namespace Norvatec.Framework.GameObjects
{
    partial class Player
    {
        /// <summary>
        /// The player's asking price (AskValue), under the name the player comparison shows it by.
        /// </summary>
        public decimal AskingPrice => AskValue;
    }
}
