/*
 * Keeps the user's signed-in account state for a view model: it loads a stored profile, signs the
 * user in and out through the OAuth authenticator, fetches user info and licenses from the API,
 * and activates or deactivates a license through the license manager. Sign-in fetches the profile,
 * saves it to secure storage and then tries activation with the first license that can be
 * activated. Long-running jobs show a notification with a cancel command. A shared cancellation
 * source, together with the token saved when the user presses cancel, lets the error handler tell
 * a user cancel from a timeout. Changes to IsProfileLoaded and HasNotification drive the toolbar
 * button state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using AsyncAwaitBestPractices.MVVM;
using Norvatec.Framework.Extensions;
using Norvatec.Framework.IO;
using Norvatec.Framework.IO.Http;
using Norvatec.Framework.IO.Http.API;
using Norvatec.Framework.IO.Http.OAuth;
using Norvatec.Framework.IO.Storage;
using Norvatec.Licensing;
using Microsoft.Extensions.Logging;
using Avalonia;
using Avalonia.Controls;
using Norvatec.Framework.IO.Http.API.Models;
using Norvatec.Licensing.Models;

namespace Norvatec.Mvvm.ViewModels.User;

public class UserAccountViewModel : NotificationsViewModel
{
    /// <summary>
    /// Freshness window for license lists: if the stored profile was updated within this span, its
    /// cached licenses are used instead of calling the API again.
    /// </summary>
    private static readonly TimeSpan TimeToWaitForRequestLicensesUpdate = TimeSpan.FromMinutes(1);
    private static readonly TimeSpan DefaultCancellationTokenTimeout = TimeSpan.FromMinutes(1);
    private static readonly TimeSpan SignInCancellationTokenTimeout = TimeSpan.FromMinutes(3);
    private static readonly TimeSpan JobDescriptionDuration = TimeSpan.FromSeconds(2);
    
    private readonly ISecureStorage<UserProfileViewModel> userProfileStorage;
    private readonly IFmrteApiClient apiClient;
    private readonly IFmrteHttpClient httpClient;
    private readonly IOAuthAuthenticator oauthAuthenticator;
    private readonly IUrlManager urlManager;
    private readonly ILogger logger;
    private readonly IFileWrapper fileWrapper;

    private UserProfileViewModel? profile;
    private bool isProfileLoaded;
    
    private bool licenseActivated;
    private readonly ILicenseManager licenseManager;

    private CancellationTokenSource? cancellationTokenSource;
    /// <summary>
    /// Holds the token that was current when the user pressed cancel. HandleException compares it
    /// against the token on an OperationCanceledException so that a user cancel is logged quietly
    /// and not reported as a timeout.
    /// </summary>
    private CancellationToken? cancellationTokenWhenCancelWasRequestedByUser;

    private ToolBarUserProfileButtonState toolBarUserProfileButtonState;

    /// <summary>
    /// Public entry point. It passes the license manager and file wrapper from their GetInstance()
    /// accessors to the internal constructor, which takes replacements for both.
    /// </summary>
    public UserAccountViewModel(
        ISecureStorage<UserProfileViewModel> userProfileStorage,
        IFmrteApiClient apiClient,
        IFmrteHttpClient httpClient,
        IOAuthAuthenticator oauthAuthenticator,
        IUrlManager urlManager,
        ILogger logger)
        : this(userProfileStorage, apiClient, httpClient, oauthAuthenticator, urlManager, logger, 
            LicenseManager.GetInstance(), FileWrapper.GetInstance())
    {
    }

    internal UserAccountViewModel(
        ISecureStorage<UserProfileViewModel> userProfileStorage,
        IFmrteApiClient apiClient,
        IFmrteHttpClient httpClient,
        IOAuthAuthenticator oauthAuthenticator,
        IUrlManager urlManager, 
        ILogger logger,
        ILicenseManager licenseManager,
        IFileWrapper fileWrapper)
    {
        this.userProfileStorage = userProfileStorage;
        this.urlManager = urlManager;
        this.apiClient = apiClient;
        this.httpClient = httpClient;
        this.logger = logger;
        this.fileWrapper = fileWrapper;
        this.licenseManager = licenseManager;
        this.oauthAuthenticator = oauthAuthenticator;

        // The command parameter is a nullable bool. Null counts as false, so no activation dialog
        // opens, and the one-minute freshness window applies.
        this.ActivateNorvatecCommand = new AsyncCommand<bool?>(
            canOpenActivationDialog => this.ActivateFmrteAsync(canOpenActivationDialog.GetValueOrDefault(false), TimeToWaitForRequestLicensesUpdate),
            _ => true,
            ex => this.HandleException(ex)
        );

        this.DeactivateNorvatecCommand = new AsyncCommand(
            this.DeactivateFmrteAsync,
            _ => true,
            ex => this.HandleException(ex)
        );

        this.LoginCommand = new AsyncCommand(
            this.LoginAsync,
            _ => true,
            ex => this.HandleException(ex, tryAgainCommand: this.LoginCommand)
        );

        this.LogoutCommand = new AsyncCommand(
            this.LogoutAsync,
            _ => true,
            ex => this.logger.LogError(ex, ex.Message)
        );

        this.CancelCommand = new BaseCommand(this.CancelCurrentJob, true);
        this.OpenProfileUrlCommand = new BaseCommand(x => this.urlManager.OpenUrl(this.Profile?.ProfileUrl, null), true);

        // The view model listens to its own change notifications so that the toolbar state follows
        // IsProfileLoaded and HasNotification. The constructor then sets the initial state
        // directly, because no change has fired yet.
        this.PropertyChanged += this.UserAccountViewModel_PropertyChanged;

        this.licenseManager.IsActivating += this.LicenseManager_IsActivating;
        this.licenseManager.ActivationCompleted += this.LicenseManager_ActivationCompleted;
        this.licenseManager.DeactivationCompleted += this.LicenseManager_DeactivationCompleted;

        this.LoadActivationStatus();
        this.UpdateToolBarButtonState();
    }

    public UserProfileViewModel? Profile
    {
        get => profile;
        set
        {
            this.RaiseAndSetIfChanged(ref profile, value);
            // Setting Profile also updates IsProfileLoaded, which raises a change that recomputes
            // the toolbar button state.
            this.IsProfileLoaded = this.Profile is not null;
        }
    }

    public ICommand ActivateNorvatecCommand { get; set; }
    public ICommand DeactivateNorvatecCommand { get; set; }
    public ICommand CancelCommand { get; set; }
    public ICommand LoginCommand { get; set; }
    public ICommand LogoutCommand { get; set; }
    public ICommand OpenProfileUrlCommand { get; set; }

    public bool LicenseActivated
    {
        get => licenseActivated;
        set => this.RaiseAndSetIfChanged(ref licenseActivated, value);
    }

    public bool IsProfileLoaded
    {
        get => isProfileLoaded;
        set => this.RaiseAndSetIfChanged(ref isProfileLoaded, value);
    }

    public ToolBarUserProfileButtonState ToolBarButtonState
    {
        get => toolBarUserProfileButtonState;
        private set => this.RaiseAndSetIfChanged(ref toolBarUserProfileButtonState, value);
    }
        
    public async Task LoadProfileAsync()
    {
        try
        {
            // Yielding lets the caller continue before the token refresh and storage access run.
            await Task.Yield();

            try
            {
                // A failed refresh is only logged. The HasToken check below then decides whether
                // the session is still usable.
                await this.oauthAuthenticator.RefreshTokenIfNeededAsync().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                this.logger.LogError(ex, ex.Message);
            }

            if (!this.oauthAuthenticator.HasToken())
            {
                // Without a token, any stored profile and its picture are removed, so the UI shows
                // the sign-in state.
                await this.DeleteProfileAsync().ConfigureAwait(false);
                return;
            }

            UserProfileViewModel? ProfileFromStorage = this.userProfileStorage.Load();

            if (ProfileFromStorage is not null)
            {
                this.Profile = ProfileFromStorage;
                var updatedAt = DateTime.UtcNow - ProfileFromStorage.UpdatedAt;

                // For example, a profile saved eight days ago gives TotalDays of about 8, which is
                // over 7, so user info and licenses are fetched again. A profile saved three days
                // ago is used as is.
                if (updatedAt.TotalDays > 7)
                {
                    await this.GetUpdatedUserInfoAndLicensesFromApiAsync().ConfigureAwait(false);
                }
            }
            else
            {
                this.Profile = null;
            }
        }
        catch (Exception ex)
        {
            this.logger.LogError(ex, ex.Message);
        }
    }

    /// <summary>
    /// Saves the current token before cancelling it, so the OperationCanceledException that follows
    /// can be recognised as user-requested. With no active source, both lines do nothing.
    /// </summary>
    private void CancelCurrentJob()
    {
        try
        {
            this.cancellationTokenWhenCancelWasRequestedByUser = this.cancellationTokenSource?.Token;
            this.cancellationTokenSource?.Cancel();
        }
        catch
        {
            // ignored
        }
    }

    private async Task DeleteProfileAsync()
    {
        try
        {
            // The picture path is read before Profile is cleared, because clearing it would lose
            // the path to the file that has to be deleted.
            string? profilePicturePath = this.Profile?.ProfilePicturePath;
            this.Profile = null;
            this.userProfileStorage.Delete();

            if (!string.IsNullOrWhiteSpace(profilePicturePath))
            {
                this.fileWrapper.Delete(profilePicturePath);
            }
        }
        catch (Exception ex)
        {
            this.logger.LogError(ex, ex.Message);
        }
    }

    /// <summary>
    /// Returns early when a valid license is already active. It also returns early when there is no
    /// token and no dialog may be opened. Otherwise it tries the first license that can be
    /// activated. When there is none, it either opens the activation dialog or shows a "No License
    /// Available" notification for two seconds.
    /// </summary>
    public async Task ActivateFmrteAsync(bool canOpenActivationDialog, TimeSpan timeToWaitForRequestLicensesUpdate)
    {
        try
        {
            bool fmrteAlreadyActivated = this.licenseManager.CheckLicenseStatus() == LicenseStatusEnum.LicenseValid;
            // With no token but canOpenActivationDialog true, execution continues. The license
            // list is then empty when no profile is loaded, so the activation dialog is shown.
            if (fmrteAlreadyActivated || !(this.oauthAuthenticator.HasToken() || canOpenActivationDialog))
            {
                return;
            }

            List<LicenseInfo> availableLicenses = await this.GetOrUpdateUserAvailableLicensesAsync(
                timeToWaitForRequestLicensesUpdate
            ).ConfigureAwait(false);

            if (availableLicenses.Any())
            {
                // Any() has just returned true, so FirstOrDefault returns a license here and the
                // null-forgiving operator holds.
                var result = await this.licenseManager.ActivateLicenseAsync(availableLicenses.FirstOrDefault()!.LicenseKey).ConfigureAwait(false);
                if (canOpenActivationDialog)
                {
                    // The dialog is offered only when the caller allowed it and activation
                    // returned null or a status other than LicenseValid.
                    if (result is null || result.Status != LicenseStatusEnum.LicenseValid)
                    {
                        ActivationDialogService.Instance.ShowActivationDialog(false, null);
                    }
                }

                return;
            }

            if (canOpenActivationDialog)
            {
                ActivationDialogService.Instance.ShowActivationDialog(false, null);
                return;
            }

            await this.AddNotificationRemoveAfterDurationAsync(
                "NoLicenseAvailable".GetTranslation("No License Available", true),
                null,
                JobDescriptionDuration
            ).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            this.logger.LogError(ex, ex.Message);
        }
        finally
        {
            // Runs on every path, including the early returns, so LicenseActivated reflects the
            // license manager after each attempt.
            this.LoadActivationStatus();
        }
    }

    private async Task DeactivateFmrteAsync()
    {
        NotificationItemViewModel? job = null;

        try
        {
            // The notification makes HasNotification true, which switches the toolbar to Busy
            // until the finally block removes it.
            job = this.AddNotification(
                "Deactivating".GetTranslation("Deactivating", true),
                this.CancelCommand
            );
            await this.licenseManager.DeactivateCurrentLicenseAsync().ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            this.logger.LogError(ex, ex.Message);
        }
        finally
        {
            if (job is not null)
            {
                this.RemoveNotification(job);
            }

            this.LoadActivationStatus();
        }
    }

    /// <summary>
    /// Returns an empty list when no profile is loaded or on any error. Otherwise it returns the
    /// profile's licenses that report CanBeActivated, first refreshing from the API when the
    /// profile is older than the given window. For example, with a one-minute window, a profile
    /// updated 30 seconds ago is not refreshed.
    /// </summary>
    private async Task<List<LicenseInfo>> GetOrUpdateUserAvailableLicensesAsync(TimeSpan timeToWaitForRequestLicensesUpdate)
    {
        try
        {
            if (this.Profile is null)
            {
                return new List<LicenseInfo>();
            }

            var diffFromLastUpdate = DateTime.UtcNow - this.Profile.UpdatedAt;
            if (diffFromLastUpdate > timeToWaitForRequestLicensesUpdate)
            {
                await this.GetUpdatedUserInfoAndLicensesFromApiAsync().ConfigureAwait(false);
            }

            return this.Profile.Licenses?.Where(x => x.CanBeActivated()).ToList() ?? new List<LicenseInfo>();
        }
        catch (Exception ex)
        {
            this.logger.LogError(ex, ex.Message);
        }

        return new List<LicenseInfo>();
    }

    /// <summary>
    /// Each call creates a new source whose timeout starts at once, replacing the field that
    /// CancelCurrentJob cancels. The sign-in timeout is three minutes and the default is one
    /// minute.
    /// </summary>
    private CancellationToken GetOrCreateNewCancellationToken(TimeSpan? timeout = null)
    {
        TimeSpan timeOut = timeout ?? DefaultCancellationTokenTimeout;
        this.cancellationTokenSource = new CancellationTokenSource(timeOut);
        return this.cancellationTokenSource.Token;
    }

    /// <summary>
    /// Builds a new profile from the API user info, downloads the photo to profile.png in the
    /// storage folder, and attaches the license list. It then replaces Profile and saves it with a
    /// fresh UpdatedAt. Returns false when there is no token, when user info is null, or when an
    /// exception is logged.
    /// </summary>
    private async Task<bool> GetUpdatedUserInfoAndLicensesFromApiAsync()
    {
        try
        {
            if (!this.oauthAuthenticator.HasToken())
            {
                return false;
            }

            UserInfo? userInformation = await this.apiClient.GetUserInfoAsync().ConfigureAwait(false);
            if (userInformation is null)
            {
                return false;
            }

            string profilePicturePath = Path.Combine(this.userProfileStorage.Folder, "profile.png");

            // A failed download is logged inside DownloadProfileImageAsync, so the profile is
            // still created with this path even if no file was written.
            await this.DownloadProfileImageAsync(userInformation.PhotoUrl, profilePicturePath).ConfigureAwait(false);

            UserProfileViewModel profile = new UserProfileViewModel(
                userInformation.Name, 
                userInformation.Email,
                userInformation.ProfileUrl, 
                profilePicturePath
            );

            // Any failure in fetching licenses yields an empty list, so the saved profile then has
            // no licenses.
            List<LicenseInfo> licenses = await this.GetUserLicensesFromApiAsync().ConfigureAwait(false);

            profile.Licenses = licenses;
            this.Profile = profile;
            this.SaveProfile();
            return true;
        }
        catch (Exception ex)
        {
            this.logger.LogError(ex, ex.Message);
        }

        return false;
    }

    private async Task<List<LicenseInfo>> GetUserLicensesFromApiAsync()
    {
        try
        {
            if (!this.oauthAuthenticator.HasToken())
            {
                return new List<LicenseInfo>();
            }

            return await this.apiClient.GetLicensesAsync().ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            this.logger.LogError(ex, ex.Message);
        }

        return new List<LicenseInfo>();
    }

    private void SaveProfile()
    {
        // The timestamp set here is what LoadProfileAsync and
        // GetOrUpdateUserAvailableLicensesAsync compare against the seven-day and freshness
        // windows.
        this.Profile!.UpdatedAt = DateTime.UtcNow;
        this.userProfileStorage.Save(this.Profile);
    }

    private async Task DownloadProfileImageAsync(string url, string destinationFile)
    {
        try
        {
            byte[] imageBytes = await this.httpClient.DownloadAsync(url).ConfigureAwait(false);
            this.fileWrapper.WriteAllBytes(destinationFile, imageBytes);
        }
        catch (Exception ex)
        {
            this.logger.LogError(ex, ex.Message);
        }
    }

    private async Task LoginAsync()
    {
        // Any visible notification counts as a running job, so a second sign-in is ignored until
        // it clears.
        if (this.HasNotification)
        {
            return;
        }

        NotificationItemViewModel job = this.AddNotification("UserAccount/SignIn".GetTranslation("Sign in", true), this.CancelCommand);

        try
        {
            // Only authorization gets the three-minute token. If it times out or is cancelled, the
            // exception leaves this method, skips the profile and activation steps, and reaches
            // HandleException through the command.
            CancellationToken cancellationToken = this.GetOrCreateNewCancellationToken(SignInCancellationTokenTimeout);

            await this.oauthAuthenticator.AuthorizeAsync(cancellationToken).ConfigureAwait(false);
            await this.GetUpdatedUserInfoAndLicensesFromApiAsync().ConfigureAwait(false);
            await this.ActivateFmrteAsync(false, TimeToWaitForRequestLicensesUpdate).ConfigureAwait(false);
        }
        finally
        {
            // Runs before the command's error handler sees an exception, so the timeout message
            // title can use the sign-in notification's description from LastRemovedNotification.
            this.RemoveNotification(job);
        }
    }

    private async Task LogoutAsync()
    {
        try
        {
            // Logout gets the one-minute default token. If logout throws, deactivation and profile
            // deletion are skipped and the error is only logged.
            CancellationToken cancellationToken = this.GetOrCreateNewCancellationToken();
            await this.oauthAuthenticator.LogoutAsync(cancellationToken).ConfigureAwait(false);
            await this.DeactivateFmrteAsync().ConfigureAwait(false);
            await this.DeleteProfileAsync().ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            this.logger.LogError(ex, ex.Message);
        }
    }

    private void HandleException(Exception ex, ICommand? tryAgainCommand = null)
    {
        // Any exception other than OperationCanceledException is logged and shown in a message box
        // with its message below a translated heading.
        if (ex is not OperationCanceledException receivedCancellationError)
        {
            this.logger.LogError(ex, ex.Message);
            string title = "Common/ERROR".GetTranslation("Error", true);
            string description = "Common/UnexpectedErrorOccurred".GetTranslation("An unexpected error occurred", true) + Environment.NewLine + Environment.NewLine + ex.Message;
            MessageBoxHandler.MessageBox(title, description, MessageBoxType.OK);
        }
        else
        {
            // Tokens from the same CancellationTokenSource compare equal, so a cancel through
            // CancelCurrentJob matches here. A timeout leaves the saved token null or from an
            // older source, so it falls through to the timeout message.
            if (this.cancellationTokenWhenCancelWasRequestedByUser is not null && this.cancellationTokenWhenCancelWasRequestedByUser.Value.Equals(receivedCancellationError.CancellationToken))
            {
                this.logger.LogDebug(ex, "Cancellation requested by user");
                return;
            }

            // if the cancellation wasn't triggered by the user, it may have happened
            // because the token was canceled after a timeout or something alike
            // (it means that something went wrong).
            this.logger.LogError(ex, ex.Message);
            this.ShowOperationTimeoutErrorMessage(tryAgainCommand);
        }
    }

    private void ShowOperationTimeoutErrorMessage(ICommand? tryAgainCommand)
    {
        string? yesButtomText = null;
        // The title appends the description of the last removed notification, which is the job
        // that was running when the error occurred.
        string title = "Common/ERROR".GetTranslation("Error", true) + " - " + this.LastRemovedNotification?.Description;
        string description = "RequestTimeOut".GetTranslation("Your request timed out", true);

        if (tryAgainCommand is not null)
        {
            yesButtomText = "TryAgain".GetTranslation("Try again?", true);
            // Yes/No dialog. Choosing Yes runs the retry command again with a null parameter.
            MessageBoxHandler.MessageBox(title, description, string.Empty, MessageBoxType.YesNo,
                yesButtomText, string.Empty,
                dialogResult =>
                {
                    if (dialogResult.Yes)
                    {
                        tryAgainCommand?.Execute(null);
                    }
                }
            );
        }
        else
        {
            MessageBoxHandler.MessageBox(title, description, MessageBoxType.OK);
        }
    }

    /// <summary>
    /// Sets LicenseActivated from the reported status and shows a two-second success or failure
    /// notification. The returned task is not awaited.
    /// </summary>
    private void LicenseManager_ActivationCompleted(object? sender, LicenseStatusEnum licenseStatus)
    {
        this.LicenseActivated = licenseStatus == LicenseStatusEnum.LicenseValid;

        string message = licenseStatus == LicenseStatusEnum.LicenseValid
            ? "LicenseActivated".GetTranslation("License Activated", true)
            : "ActivationFailed".GetTranslation("Activation Failed", true);

        this.AddNotificationRemoveAfterDurationAsync(message, null, JobDescriptionDuration);
    }

    private void LicenseManager_DeactivationCompleted(object? sender, LicenseStatusEnum licenseStatus)
    {
        string title = "LicenseDeactivated".GetTranslation("License Deactivated", true);

        this.AddNotificationRemoveAfterDurationAsync(
            title,
            null,
            JobDescriptionDuration
        );
    }

    /// <summary>
    /// Shows a two-second "Activating" notification whenever the license manager raises
    /// IsActivating. The returned task is not awaited.
    /// </summary>
    private void LicenseManager_IsActivating(object? sender, EventArgs args)
    {
        string title = "Activating".GetTranslation("Activating", true);

        this.AddNotificationRemoveAfterDurationAsync(
            title,
            null,
            JobDescriptionDuration
        );
    }

    /// <summary>
    /// Errors here go to ApplicationLogger.Default instead of the injected logger, and
    /// LicenseActivated keeps its previous value.
    /// </summary>
    private void LoadActivationStatus()
    {
        try
        {
            this.LicenseActivated = this.licenseManager.CheckLicenseStatus() == LicenseStatusEnum.LicenseValid;
        }
        catch (Exception ex)
        {
            ApplicationLogger.Default.LogError(ex, ex.Message);
        }
    }

    private void UserAccountViewModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName.Equals(nameof(this.IsProfileLoaded)) || e.PropertyName.Equals(nameof(this.HasNotification)))
        {
            this.UpdateToolBarButtonState();
        }
    }

    /// <summary>
    /// Busy takes precedence over profile state. Otherwise the button shows ViewProfile when a
    /// profile is loaded and SignIn when none is.
    /// </summary>
    private void UpdateToolBarButtonState()
    {
        if (this.HasNotification)
        {
            this.ToolBarButtonState = ToolBarUserProfileButtonState.Busy;
            return;
        }

        this.ToolBarButtonState = this.IsProfileLoaded
            ? ToolBarUserProfileButtonState.ViewProfile
            : ToolBarUserProfileButtonState.SignIn;
    }
}
