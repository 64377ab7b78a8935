using System;
using Norvatec.Mvvm.Events;

/// <summary>
/// Tells whoever shows a page's header that what it shows (a name, a birth date) was changed by a
/// save, in the way ClickEventHub passes clicks on.
/// </summary>
static class HeaderChangedNotifier {
    public static event EventHandler<HeaderChangedEventArgs> HeaderChanged;

    public static void Raise(object sender, HeaderChangedEventArgs args) {
        var handler = HeaderChanged;
        if(handler == null) return;

        handler(sender, args);
    }
}
