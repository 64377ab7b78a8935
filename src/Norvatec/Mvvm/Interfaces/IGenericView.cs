/*
 * A savable view that can also be loaded through LoadView.
 */
namespace Norvatec.Mvvm.Interfaces
{
    public interface IGenericView : ISavableView
    {
        #region Methods

        void LoadView();

        #endregion Methods
    }
}
