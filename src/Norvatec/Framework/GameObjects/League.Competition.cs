using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    partial class League
    {
        /// <summary>
        /// The competition as it is being played: its dates and its stages. Null when the league
        /// holds no pointer to it.
        /// </summary>
        public ActualCompetition ActualCompetition
        {
            get
            {
                Address address = Context.Status.ReadPointer(Address + FieldOffsets2.LeagueAddresses.ActualCompetition);
                return address.IsValidPointer() ? new ActualCompetition(address, GameContext) : null;
            }
        }
    }
}
