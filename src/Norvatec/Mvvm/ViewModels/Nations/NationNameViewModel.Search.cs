namespace Norvatec.Mvvm.ViewModels.Nations
{
  public partial class NationNameViewModel
  {
    /// <summary>
    /// An entry without a nation, such as the "None" row that the nation lists start with; its
    /// Nation is null, so the filters and edits that take a nation skip it.
    /// </summary>
    internal NationNameViewModel(string name, int id)
    {
      Name = name;
      Id   = id;
    }
  }
}
