/*
 * Static relay that lets code raise item-click events and lets subscribers listen without holding
 * references to each other; each Raise overload forwards its args to the matching event.
 */
using System;
using Norvatec.Mvvm.Events;

static class ClickEventHub {
    public static event EventHandler<ItemsClickedEventArgs> ItemsClicked;

    public static event EventHandler<ItemClickedEventArgs> ItemClicked;

    public static void Raise(object sender, ItemsClickedEventArgs args) {
        // Copying to a local keeps the null check and the call on the same delegate if a handler
        // unsubscribes in between.
        var handler = ItemsClicked;
        if(handler == null) return;

        handler(sender, args);
    }

    public static void Raise(object sender, ItemClickedEventArgs args) {
        var handler = ItemClicked;
        if(handler == null) return;

        handler(sender, args);
    }
}
