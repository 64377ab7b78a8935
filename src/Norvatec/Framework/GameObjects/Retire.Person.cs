namespace Norvatec.Framework.GameObjects
{
    internal partial class Retire
    {
        /// <summary>
        /// The loaded player, else staff member, whose row number (ItemRowNumber) is playerSid;
        /// null when neither list holds one.
        /// </summary>
        private Person FindPerson(int playerSid)
        {
            Person person = Context.Players?.Find(p => p.ItemRowNumber == playerSid);
            return person ?? Context.Staff?.Find(s => s.ItemRowNumber == playerSid);
        }
    }
}
