/*
 * Builds a colour-replacement sample page: after loading its markup it uses an
 * ImageColorReplacePageViewModel as its data context. It also gives the kit view found by name its
 * own shirt view model with fixed colours.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using DordaNix.SamplesPages.ViewModels;
using DordaNix.Views.Teams;
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.Teams.Kits;

namespace DordaNix.SamplesPages
{
    public class ImageColorReplacePage : UserControl
    {
        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }

        public ImageColorReplacePage()
        {
            this.InitializeComponent();
            ImageColorReplacePageViewModel imageViewModel = new ImageColorReplacePageViewModel();
            this.DataContext = imageViewModel;

            // The lookup only succeeds after InitializeComponent has loaded the markup; if no
            // control is named "kitView" the result is null and the kit setup is skipped.
            KitItemInformationView kitView = this.FindControl<KitItemInformationView>("kitView");
            if (kitView != null)
            {
                kitView.DataContext = new KitItemInformationViewModel(null)
                {
                    ItemStyle = 1,
                    Type = KitTypes.Shirt,
                    BackgroundColor = Color2.Transparent.ToHexString(),
                    ForegroundColor = Color2.White.ToHexString(),
                    OutlineColor = "#ffae00",
                    NumberColor = Color2.Red.ToHexString(),
                    NumberOutlineColor = Color2.White.ToHexString()
                };
            }
        }
    }
}
