using System.Collections.Generic;
using Norvatec.Framework.GameObjects;

internal partial class GameContext
{
    public List<Agreement> Agreements => mga;
    public List<Continent> Continents => mft;
    public List<Region> Regions => mgf;
}
