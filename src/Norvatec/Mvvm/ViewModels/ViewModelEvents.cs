using Norvatec.Mvvm.Events;

namespace Norvatec.Mvvm.ViewModels
{
    internal static class ViewModelEvents
    {
        /// <summary>Hands items that a view model opens to the shared hub, as a grid's double-click does.</summary>
        public static void RaiseEvent(this ViewModel viewModel, ItemsClickedEventArgs e) => ClickEventHub.Raise(viewModel, e);
    }
}
