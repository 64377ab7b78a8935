/*
 * Holds a currency's name, value and symbol as bindable properties whose setters go through
 * RaiseAndSetIfChanged, and shows name and symbol as its text.
 */
using Norvatec.Mvvm.ViewModels;

namespace Norvatec.Mvvm.ViewModels.Settings;

public class CurrencyViewModel : ViewModel
{
    public CurrencyViewModel(string name, double value, string symbol) : base(true)
    {
        Name = name;
        Value = value;
        Symbol = symbol;
            
        // Clears change tracking after the constructor's own assignments, so a new instance starts
        // with no changed properties.
        ResetChangedProperties();
    }

    private string name;

    public string Name
    {
        get => name;
        set => RaiseAndSetIfChanged(ref name, value);
    }

    private double value;

    public double Value
    {
        get => value;
        set => RaiseAndSetIfChanged(ref this.value, value);
    }

    private string symbol;

    public string Symbol
    {
        get => symbol;
        set => RaiseAndSetIfChanged(ref symbol, value);
    }

    public override string ToString()
    {
        // For example, Name "Euro" and Symbol "€" give "Euro €".
        return $"{Name} {Symbol}";
    }
}
