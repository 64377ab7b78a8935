/*
 * Defines two attached properties for tab controls: a close-button flag hosted on a TabStripItem,
 * and a background brush hosted on any Control. Each has a static getter and setter that read and
 * write the value on the element passed in. Both are registered as inheriting, so a value set on
 * an ancestor is seen by descendants that set none of their own.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Media;

namespace DordaNix.Controls
{
    public static class FmrteTabControl
    {
        /// <summary>
        /// Activates or deactivates a close button within the TabControl.TabItem.
        /// </summary>
        public static AvaloniaProperty<bool> CloseButtonEnabledProperty =
	        AvaloniaProperty.RegisterAttached<TabStripItem, bool>("CloseButtonEnabled", typeof(FmrteTabControl), false, true, BindingMode.OneWay, null);

        /// <summary>
        /// The flag defaults to false, so an item reports no close button unless it is set on the
        /// item or inherited. The default binding mode is one-way.
        /// </summary>
        public static bool GetCloseButtonEnabled(TabStripItem interactive)
        {
	        return interactive.GetValue<bool>(CloseButtonEnabledProperty);
        }

        public static void SetCloseButtonEnabled(TabStripItem interactive, bool value)
        {
	        interactive.SetValue(CloseButtonEnabledProperty, value);
        }

        /// <summary>
        /// The default is null, so an element with no value of its own and none on an ancestor
        /// reads no brush.
        /// </summary>
        public static readonly AttachedProperty<IBrush> ItemBackgroundProperty =
	        AvaloniaProperty.RegisterAttached<TabControl, Control, IBrush>("ItemBackground", null, true);

        public static IBrush GetItemBackground(Control element)
        {
	        return element.GetValue(ItemBackgroundProperty);
        }

        public static void SetItemBackground(Control element, IBrush value)
        {
	        element.SetValue(ItemBackgroundProperty, value);
        }


    }
}
