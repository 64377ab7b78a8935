using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using System.Windows.Input;
using DordaNix.Controls;
using System;
using Avalonia;
using Avalonia.Threading;

namespace DordaNix.SamplesPages
{
    /// <summary>
    /// A <see cref="UserControl"/> that shows how to show some <see cref="PopupWindow"/>s.
    /// </summary>
    public partial class PopupsPage : UserControl
    {
        private PopupWindow loadingDialog;
        private Window crashLoadingDialog;
        private bool isLoading;

        /// <summary>  
        /// <see cref="ICommand"/> to open a generic popup window.
        /// </summary>  
        public ICommand GenericPopupWindowCommand { get; private set; }

        /// <summary>  
        /// <see cref="ICommand"/> to show a loading dialog.
        /// </summary>  
        public ICommand ShowLoadingDialogCommand { get; private set; }

        /// <summary>  
        /// <see cref="ICommand"/> to show a crash loading dialog.
        /// </summary>  
        public ICommand ShowCrashLoadingDialogCommand { get; private set; }

        /// <summary>  
        /// <see cref="ICommand"/> to show the activation windows.
        /// </summary>  
        public ICommand FmrteActivationCommand { get; private set; }

        /// <summary>  
        /// <see cref="ICommand"/> to show the activation windows with a protected feature.
        /// </summary>  
        public ICommand FmrteActivationProtectedFeatureCommand { get; private set; }

        /// <summary>  
        /// <see cref="ICommand"/> the color picker.
        /// </summary>  
        public ICommand OpenColorPickerCommand { get; private set; }

        /// <summary>
        /// The page is its own DataContext, so the XAML binds directly to the command properties
        /// declared above.
        /// </summary>
        public PopupsPage()
        {
            InitializeComponent();
            DataContext = this;
            GenericPopupWindowCommand = new RelayCommand(()
                => ErrorDialogs.ShowError("Test error message"), true);
            ShowLoadingDialogCommand = new RelayCommand(ShowLoadingDialog, true);
            ShowCrashLoadingDialogCommand = new RelayCommand(CrashCommand, true);
            // The first argument tells the plain activation dialog apart from the
            // protected-feature one. No callback is passed.
            FmrteActivationCommand = new RelayCommand(()
                => CacheHolder.Cache.ShowActivationDialog(false, null), true);
            FmrteActivationProtectedFeatureCommand = new RelayCommand(()
                => CacheHolder.Cache.ShowActivationDialog(true, null), true);
            // Opens the picker preset to a fixed colour. The chosen colour is not received because
            // no callback is passed.
            OpenColorPickerCommand = new RelayCommand(()
                => CacheHolder.Cache.ShowColorPicker("#FF0387B4", null), true);
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }

        /// <summary>
        /// Exercises the loading dialog on a failing path. IsLoading is set before the throw and
        /// reset in the catch, so the dialog is queued open and then closed. The exception itself
        /// is swallowed.
        /// </summary>
        private void CrashCommand(object obj)
        {
            try
            {
                IsLoading = true;
                throw new Exception("Test");
            }
            catch (Exception)
            {
                IsLoading = false;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether loading is in progress.
        /// </summary>
        public bool IsLoading
        {
            get => isLoading;
            // Acts on every set, even when the value does not change: true shows the dialog and
            // false closes it. No change notification is raised.
            set
            {
                isLoading = value;

                if (value)
                {
                    ShowLoadingDialog();
                }
                else
                {
                    CloseLoadingDialog();
                }
            }
        }

        /// <summary>
        /// Queued on the UI thread, so IsLoading can be set from any thread.
        /// </summary>
        private void ShowLoadingDialog()
        {
            Dispatcher.UIThread.InvokeAsync(LoadingDialog);
        }

        /// <summary>
        /// Queued on the UI thread like the show request. It closes only crashLoadingDialog and
        /// does nothing while that is null.
        /// </summary>
        private void CloseLoadingDialog()
        {
            Dispatcher.UIThread.InvokeAsync(() =>
            {
                if (crashLoadingDialog != null)
                {
                    crashLoadingDialog.Close();
                }
            });
        }
    }
}
