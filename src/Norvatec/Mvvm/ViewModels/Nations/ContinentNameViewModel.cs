/*
 * Holds a continent's name and id for display, built either from a bare name and id or from a
 * linked continent object.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.Managers;
using Norvatec.Mvvm.ViewModels;

namespace Norvatec.Mvvm.ViewModels.Nations;

public class ContinentNameViewModel : ViewModel
{
    public ContinentNameViewModel(string name, int id) : base(false)
    {
        Name = name;
        Id = id;

        Continent = null;
    }

    internal ContinentNameViewModel(Continent continent) : base(false)
    {
        Name = continent.Name;
        Id = continent.Id;

        Continent = continent;
    }

    public string Name { get; }
    public int Id { get; }

    /// <summary>
    /// The linked continent
    /// </summary>
    internal Continent Continent { get; }

    /// <summary>
    /// Prefers the stored id when it is positive, then the linked continent's id, else 0; for
    /// example, one built with id 0 and no continent returns 0.
    /// </summary>
    public int GetId()
    {
        if (Id > 0) return Id;

        return Continent == null ? 0 : Continent.Id;
    }

    public override string ToString()
    {
        return Name;
    }
}
