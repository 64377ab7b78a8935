/*
 * Page view model for a single official. It clears the official's cache when one is given, then
 * builds the information view model over that official and exposes it as a change-notified
 * property.
 */
using Norvatec.Framework.GameObjects;

namespace Norvatec.Mvvm.ViewModels.Officials;

public class OfficialPageViewModel : TabbedViewModel
{
    private InformationViewModel informationViewModel;

    internal OfficialPageViewModel(Official official)
    {
        if (official != null)
        {
            official.ClearCache();
        }
        Information = new InformationViewModel(official);
    }

    internal InformationViewModel Information
    {
        get => informationViewModel;
        set => RaiseAndSetIfChanged(ref informationViewModel, value);
    }
}
