using System.Collections.Generic;
using Norvatec.Framework.GameObjects;

internal partial interface IGameEntity
{
    List<Agreement> Agreements { get; }
    List<Continent> Continents { get; }
    List<Region> Regions { get; }
}
