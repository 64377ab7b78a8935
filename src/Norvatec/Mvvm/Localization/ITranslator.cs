/*
 * Looks up text by string key through an indexer, and pairs that lookup with a PropertyChanged
 * event and an Invalidate method.
 */
using System.ComponentModel;

namespace Norvatec.Mvvm.Localization
{
    public interface ITranslator
    {
        #region Indexers

        string this[string key] { get; }

        #endregion Indexers

        #region Events

        event PropertyChangedEventHandler PropertyChanged;

        #endregion Events

        #region Methods

        void Invalidate();

        #endregion Methods
    }
}
