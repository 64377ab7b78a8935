/*
 * Tracks a list of notification items and exposes the newest one as CurrentNotification for
 * binding. Adding or removing an item changes the list under a lock on the list itself, then
 * reselects the newest on the UI thread. The timed methods add or relabel an item, wait the given
 * duration, then remove it and record it in LastRemovedNotification.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Avalonia.Threading;

namespace Norvatec.Mvvm.ViewModels.User;

public class NotificationsViewModel : ViewModel {
    private List<NotificationItemViewModel> notifications;

    private NotificationItemViewModel currentNotification;

    public NotificationsViewModel() : base(false) {
        notifications = new List<NotificationItemViewModel>();
    }

    public NotificationItemViewModel LastRemovedNotification { get; set; }

    public NotificationItemViewModel CurrentNotification {
        get => currentNotification;
        set {
            this.RaiseAndSetIfChanged(ref currentNotification, value, nameof(CurrentNotification));

            // HasNotification is computed from CurrentNotification and has no setter, so its
            // change must be raised here for bindings to update.
            RaisePropertyChanged(nameof(HasNotification));
        }
    }

    public bool HasNotification => CurrentNotification != null;

    public NotificationItemViewModel AddNotification(string description, ICommand cancelCommand) {
        var notification = new NotificationItemViewModel(description, cancelCommand);
        lock (notifications) notifications.Add(notification);

        ShowNewest();

        return notification;
    }

    public async Task AddNotificationRemoveAfterDurationAsync(string description, ICommand cancelCommand, TimeSpan duration) {
        var notification = AddNotification(description, cancelCommand);
        // After this await the method may continue on a thread-pool thread, which is why removal
        // locks the list and ShowNewest marshals to the UI thread.
        await Task.Delay(duration).ConfigureAwait(false);
        RemoveNotification(notification);
    }

    public void RemoveNotification(NotificationItemViewModel notification) {
        // Removing an item that is not in the list, such as one already removed, leaves the list
        // unchanged but still records it and reselects the newest.
        lock (notifications) notifications.Remove(notification);
        LastRemovedNotification = notification;
        ShowNewest();
    }

    // Notifications are appended, so the last one is the newest and is shown; with the list empty
    // this is null, so HasNotification turns false. The binding changes on the UI thread, whatever
    // thread changed the list.
    private void ShowNewest() {
        if (!Dispatcher.UIThread.CheckAccess()) {
            // The posted call rereads the list when it runs on the UI thread, so it shows
            // whichever item is newest at that time.
            Dispatcher.UIThread.Post(ShowNewest);
            return;
        }
        NotificationItemViewModel newest;
        lock (notifications) newest = notifications.LastOrDefault();
        CurrentNotification = newest;
    }

    public async Task SetDescriptionAndRemoveNotificationAfterDurationAsync(NotificationItemViewModel notification, string description, TimeSpan duration) {
        // With a null item nothing is changed and the task completes without waiting.
        if (notification != null) {
            notification.Description = description;
            await Task.Delay(duration).ConfigureAwait(false);
            RemoveNotification(notification);
        }
    }
}

public class NotificationItemViewModel : ViewModel {
    private string description;

    private ICommand cancelCommand;

    public NotificationItemViewModel(string description, ICommand cancelCommand = null) : base(false) {
        Description = description;
        CancelCommand = cancelCommand;
    }

    public string Description {
        get => description;
        set => this.RaiseAndSetIfChanged(ref description, value, nameof(Description));
    }

    public ICommand CancelCommand {
        get => cancelCommand;
        set => this.RaiseAndSetIfChanged(ref cancelCommand, value, nameof(CancelCommand));
    }
}
