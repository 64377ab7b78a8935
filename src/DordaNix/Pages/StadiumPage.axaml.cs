/*
 * Code-behind for the stadium page: a tabbed page typed to StadiumPageViewModel that passes its
 * tab control's name "tabControl" to the base.
 */
using Avalonia.Markup.Xaml;
using Norvatec.Mvvm.ViewModels.Stadiums;

namespace DordaNix.Pages
{
    public class StadiumPage : BaseTabbedPage<StadiumPageViewModel>
    {
        public StadiumPage() : base("tabControl")
        {
        }

        protected override void InitializeComponent() => AvaloniaXamlLoader.Load(this);
    }
}
