/*
 * Holds a favourites flag for a sample control and exposes commands for raising or lowering
 * attributes and toggling favourites. Setting the flag notifies bindings through the base view
 * model.
 */
using System.Windows.Input;

namespace Norvatec.Mvvm.ViewModels
{
    internal class FmrteControlSampleViewModel : ViewModel
    {
        private bool isInFavourites;

        public bool IsInFavourites
        {
            get { return isInFavourites; }
            set
            {
                isInFavourites = value; 
                // Unlike the RaiseAndSetIfChanged setters elsewhere, this raises a change
                // notification even when the new value equals the old one.
                RaisePropertyChanged();
            }
        }

        #region Commands

        public ICommand IncreaseAttributesCommand { get; private set; }

        public ICommand DecreaseAttributesCommand { get; private set; }

        public ICommand ToggleFavouritesCommand { get; private set; }

        #endregion

        private void ProcessCommand(string commandName, object obj)
        {
        }
    }
}
