/*
 * Wraps a nation for name display, copying its ID and Name once at construction and returning that
 * name from ToString.
 */
using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Nations
{
  public partial class NationNameViewModel : ViewModel
  {
    internal NationNameViewModel(Nation nation)
    {
      Nation = nation;

      Id   = nation.ID;
      Name = nation.Name;
    }

    public string Name { get; }

    public int Id { get; }

    internal Nation Nation { get; }

    /// <summary>
    /// Falls back to the wrapped nation's ID when the copied Id is zero or negative, and to 0 when
    /// no nation is held.
    /// </summary>
    public int GetId()
    {
      if (Id > 0)
      { return Id; }

      return Nation != null ? Nation.ID : 0;
    }

    public override string ToString()
    {
      return Name;
    }
  }
}
