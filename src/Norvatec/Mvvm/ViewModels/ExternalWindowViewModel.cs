/*
 * View model for a separate window, carrying a header view model built from a default colour, a
 * fresh GUID string as the dialog identifier, an arbitrary Tag and an interface scale that raises
 * change notifications.
 */
using System;

namespace Norvatec.Mvvm.ViewModels;

public class ExternalWindowViewModel : ViewModel
{
    private double interfaceScale;

    public ExternalWindowViewModel(string defaultColor)
        : base(false)
    {
        FmrteHeaderViewModel = new FmrteHeaderViewModel( defaultColor, true );
        DialogIdentifier = Guid.NewGuid().ToString();
    }

    public FmrteHeaderViewModel FmrteHeaderViewModel { get; set; }
    public string DialogIdentifier { get; set; }
    public object Tag { get; set; }
    public double InterfaceScale { get => this.interfaceScale; set => RaiseAndSetIfChanged(ref interfaceScale, value); }
}
