/*
 * Declares a sample page with a private markup loader, plus a view model exposing one integer
 * Number property that is written through the base class's change helper.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Norvatec.Mvvm.ViewModels;

namespace DordaNix.SamplesPages
{
    public class AttributesTextBoxPage : UserControl
    {
        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }

    class AttributesTextBoxViewModel : ViewModel
    {
        int number;
        public int Number
        {
            get => number;
            set => RaiseAndSetIfChanged(ref number, value);
        }
    }
}
