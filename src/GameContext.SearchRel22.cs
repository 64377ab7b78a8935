using System.Collections.Generic;
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;

internal partial class GameContext
{
    /// <summary>
    /// The player or staff member whose person record lies at the address; players are looked at
    /// first. Null when none does.
    /// </summary>
    public Person GetPerson(Address personAddress) =>
        Players.Cast<Person>().Concat(Staff).FirstOrDefault(person => person.PersonMemoryAddress == personAddress);

    /// <summary>The national team container of each nation, in the order of Nations.</summary>
    public List<NationalTeamContainer> NationalTeamContainers => Nations.Select(nation => nation.NationalTeamContainer).ToList();
}
