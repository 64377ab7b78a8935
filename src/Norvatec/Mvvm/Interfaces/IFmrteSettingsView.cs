namespace Norvatec.Mvvm.Interfaces
{
    /// <summary>
    /// A part of the settings page: it loads its values from the settings and saves them back.
    /// </summary>
    public interface IFmrteSettingsView : IGenericView, ISavableView
    {
    }
}
