using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Threading;
using Avalonia.VisualTree;
using DordaNix.Views.Activation;
using Norvatec.Licensing.Models;
using Norvatec.Mvvm.ViewModels.Activation;

namespace DordaNix.Tests
{
    public class ActivationTests
    {
        /// <summary>
        /// The wizard as the dialog service shows it (ActivationView over ActivationViewModel):
        /// the default online route, a key typed in, Next. The licence server's stand-in refuses,
        /// the refusal is on screen, and the licence stays invalid.
        /// </summary>
        [AvaloniaFact]
        public void OnlineActivationIsRefusedByTheServerAndTheLicenceStaysInvalid()
        {
            var wizard = new ActivationViewModel();
            var window = new Window();
            wizard.CancelCommand = new RelayCommand(() => window.Close(), true);
            var view = new ActivationView { DataContext = wizard };
            window.Content = view;
            window.Show();
            try
            {
                Dispatcher.UIThread.RunJobs();
                var next = view.FindControl<Button>("NextButton");

                // Online is the default route.
                Assert.IsType<SelectActivationTypeViewModel>(wizard.CurrentStep);
                next.Command.Execute(null);
                Dispatcher.UIThread.RunJobs();

                Assert.IsType<LicenseKeyViewModel>(wizard.CurrentStep);
                var keyBox = view.GetVisualDescendants().OfType<TextBox>().Single(t => t.Name == "licenseKeyTextBox");
                keyBox.Text = "ABCDE-12345-FGHIJ";
                Dispatcher.UIThread.RunJobs();
                Assert.True(next.IsEffectivelyEnabled);
                next.Command.Execute(null);

                var online = Assert.IsType<ActivateOnlineViewModel>(wizard.CurrentStep);
                var deadline = DateTime.UtcNow.AddSeconds(30);
                while (online.InProgress && DateTime.UtcNow < deadline)
                {
                    Dispatcher.UIThread.RunJobs();
                    Thread.Sleep(20);
                }
                Dispatcher.UIThread.RunJobs();

                Assert.False(online.InProgress);
                Assert.False(online.ShowSuccessMessage);
                Assert.Equal("No licence is known to this server.", online.ErrorMessage);
                var shown = view.GetVisualDescendants().OfType<TextBlock>().Single(t => t.Name == "errorMessageText");
                Assert.True(shown.IsEffectivelyVisible);
                Assert.Equal("No licence is known to this server.", shown.Text);

                Assert.NotEqual(LicenseStatusEnum.LicenseValid, FrameworkHost.GetHost().CheckLicense());

                // On the last step Next ends the wizard.
                next.Command.Execute(null);
                Dispatcher.UIThread.RunJobs();
                Assert.False(window.IsVisible);
            }
            finally
            {
                window.Close();
            }
        }
    }
}
