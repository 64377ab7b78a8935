using System.IO;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Threading;
using Avalonia.VisualTree;
using DordaNix.Views.UserAccount;
using Norvatec.Licensing.Models;
using Norvatec.Mvvm.ViewModels.User;

namespace DordaNix.Tests
{
    public class Licensing16ScreenTests
    {
        /// <summary>
        /// The user account as the settings take it, over the sign-in stand-in: nobody is signed
        /// in, so the view shows its signed-out state (the Activate link, no Deactivate); an
        /// activation through the licence service is refused by the licence server's stand-in and
        /// is told to the account as not valid.
        /// </summary>
        [AvaloniaFact]
        public async Task UserAccountIsSignedOutAndAnActivationIsRefused()
        {
            var signIn = SignIn.SignInServiceStandIn.Instance;
            var account = new UserAccountViewModel(signIn, signIn, signIn, signIn, UrlManagerProvider.Get(), FrameworkLog.Default);
            await account.LoadProfileAsync();

            Assert.Null(account.Profile);
            Assert.Equal(ToolBarUserProfileButtonState.SignIn, account.ToolBarButtonState);
            Assert.False(account.LicenseActivated);

            var window = new Window { Content = new UserProfileView { DataContext = account } };
            window.Show();
            var buttons = window.GetVisualDescendants().OfType<Button>().ToList();
            Assert.Same(account.ActivateNorvatecCommand, buttons.Single(b => b.IsVisible && b.Command == account.ActivateNorvatecCommand).Command);
            Assert.DoesNotContain(buttons, b => b.IsVisible && b.Command == account.DeactivateNorvatecCommand);
            window.Close();

            // The toolbar's account button shows its sign-in state.
            window = new Window { Content = new UserProfileToolBarButton { DataContext = account } };
            window.Show();
            Assert.Single(window.GetVisualDescendants().OfType<Button>(), b => b.Command == account.LoginCommand);
            window.Close();

            ILicensingService licence = FrameworkHost.GetInstance();
            LicenseStatusEnum? told = null;
            licence.ActivationCompleted += (_, status) => told = status;
            ActivationResult result = await licence.ActivateLicenseAsync("ABCD-EFGH-IJKL-MNOP");

            Assert.NotEqual(LicenseStatusEnum.LicenseValid, result.Status);
            Assert.NotNull(told);
            Assert.NotEqual(LicenseStatusEnum.LicenseValid, told.Value);
            Assert.NotEqual(LicenseStatusEnum.LicenseValid, licence.CheckLicenseStatus());
        }

        /// <summary>
        /// What's new (nothing in the program opens it): the view over its view model shows the
        /// newest entry, with its title and description.
        /// </summary>
        [AvaloniaFact]
        public void WhatsNewShowsItsNewestEntry()
        {
            var news = new Norvatec.Mvvm.ViewModels.WhatsNew.WhatsNewViewModel();
            var window = new Window { Content = new DordaNix.Views.Editor.WhatsNewView { DataContext = news } };
            window.Show();

            var texts = window.GetVisualDescendants().OfType<TextBlock>().Select(t => t.Text).ToList();
            Assert.Contains("Facepack Installer", texts);
            Assert.Contains(texts, t => t != null && t.StartsWith("Facepack installer allows you"));
            window.Close();
        }

        [AvaloniaFact]
        public void UpdateCheckReportsANewerVersionOnThePage()
        {
            var (view, dialog) = CheckAgainstPage("99.0");

            Assert.Equal(new[] { (true, false) }, view.Responses);
            Assert.Contains(dialog.Titles, t => t.StartsWith("New version"));
        }

        [AvaloniaFact]
        public void UpdateCheckReportsUpToDateForTheSameVersion()
        {
            string same = typeof(UpdateChecker).Assembly.GetName().Version.ToString();
            var (view, dialog) = CheckAgainstPage(same);

            // An automatic check stays silent when the version is current.
            Assert.Equal(new[] { (false, false) }, view.Responses);
            Assert.Empty(dialog.Titles);
        }

        /// <summary>
        /// The update check as the start-up tasks run it (TryLaunchUpdater, not manual, on a
        /// thread-pool thread) against the web site's stand-in, whose version pages say version;
        /// then the dialogs it posted to the UI thread are shown.
        /// </summary>
        private static (RecordingView, RecordingDialog) CheckAgainstPage(string version)
        {
            string pages = EditorSite.EditorSiteStandIn.PagesFile;
            string kept = File.ReadAllText(pages);
            IDialogService2 keptDialog;
            try { keptDialog = ErrorDialogs.Dialog(); } catch (ArgumentNullException) { keptDialog = null; }

            var view = new RecordingView();
            var dialog = new RecordingDialog();
            try
            {
                File.WriteAllText(pages, $"version20.html {version}\niversion20.html {version}\n");
                ErrorDialogs.Dialog(dialog);
                Task.Run(() => UpdateChecker.TryLaunchUpdater(false, view)).GetAwaiter().GetResult();
                Dispatcher.UIThread.RunJobs();
            }
            finally
            {
                File.WriteAllText(pages, kept);
                ErrorDialogs.Dialog(keptDialog);
            }

            return (view, dialog);
        }

        /// <summary>
        /// The facepack installer as the user drives it: its view opens over its view model, the
        /// picked folder is found as a facepack, and the engine copies the folder's files into the
        /// target folder and writes the faces' config there.
        /// </summary>
        [AvaloniaFact]
        public void FacepackInstallerFindsAFolderAndCopiesItIntoTheTarget()
        {
            var root = Directory.CreateTempSubdirectory("facepack").FullName;
            var source = Directory.CreateDirectory(Path.Combine(root, "faces")).FullName;
            var target = Path.Combine(root, "game", "NORVATEC-Faces-19");
            File.WriteAllText(Path.Combine(source, "face1.png"), "1");
            File.WriteAllText(Path.Combine(source, "face2.png"), "2");
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(source, "extra")).FullName, "readme.txt"), "r");

            var viewModel = new Norvatec.Mvvm.ViewModels.Facepack.FacepackInstallerViewModel(null, UrlManagerProvider.Get());
            var window = new Window { Content = new DordaNix.Views.Facepack.FacepackInstallerView { DataContext = viewModel } };
            window.Show();
            viewModel.FacepackFolder = source;
            Dispatcher.UIThread.RunJobs();
            Assert.True(viewModel.HasFacepackDetected);
            Assert.Equal("2 faces found", viewModel.FacepackDescription);
            window.Close();

            var result = Norvatec.Framework.Facepacks.FacepackInstallerFactory.Create(source)
                .Install(target, null, null, CancellationToken.None);

            Assert.Equal(Norvatec.Framework.Facepacks.CopyFilesStatus.Success, result.CopyResult.Status);
            Assert.Equal("2", File.ReadAllText(Path.Combine(target, "face2.png")));
            Assert.True(File.Exists(Path.Combine(target, "extra", "readme.txt")));
            Assert.True(File.Exists(Path.Combine(target, "config.xml")));
            Assert.Null(Norvatec.Framework.Facepacks.FacepackInstallerFactory.Create(Path.Combine(source, "extra")));
            Directory.Delete(root, true);
        }

        private sealed class RecordingView : IUpdateCheckerView
        {
            public List<(bool, bool)> Responses { get; } = new List<(bool, bool)>();

            public void UpdateCheckerResponse(bool newVersionAvailable, bool error) => Responses.Add((newVersionAvailable, error));
        }

        private sealed class RecordingDialog : IDialogService2
        {
            public List<string> Titles { get; } = new List<string>();

            public void Show(string title, string message, string checkBoxText, DialogButtons buttonsType) => Titles.Add(title);

            public void ShowDialog(string title, string message, string checkBoxText, string okButtonText, string cancelButtonText, DialogButtons buttonsType, Action<DialogOptions> onClose) => Titles.Add(title);
        }
    }
}
