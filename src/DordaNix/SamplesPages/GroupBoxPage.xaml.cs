/*
 * Group box sample page that loads its markup and then sets a new view model as its data context.
 * The view model exposes a favourites flag and three command properties. Its constructor builds
 * the increase and decrease commands, and each of them writes its own name to the console.
 */
using System.Windows.Input;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Norvatec.Mvvm.ViewModels;

namespace DordaNix.SamplesPages
{
    class GroupBoxPage : UserControl
    {
        public GroupBoxPage()
        {
            InitializeComponent();
            // Each page instance gets its own view model, so the favourites flag is not shared
            // between pages.
            DataContext = new GroupBoxPageViewModel();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }

    class GroupBoxPageViewModel : ViewModel
    {
        public ICommand ToggleFavouritesCommand { get; protected set; }

        public ICommand IncreaseAttributesCommand { get; private set; }

        public ICommand DecreaseAttributesCommand { get; private set; }

        bool isInFavourites;
        public bool IsInFavourites
        {
            get => isInFavourites;
            set => RaiseAndSetIfChanged(ref isInFavourites, value);
        }

        public GroupBoxPageViewModel()
        {
            IncreaseAttributesCommand = new RelayCommand(() =>
            {
                System.Console.WriteLine("IncreaseAttributesCommand");
            }, true);
            DecreaseAttributesCommand = new RelayCommand(() =>
            {
                System.Console.WriteLine("DecreaseAttributesCommand");
            }, true);
        }
    }
}
