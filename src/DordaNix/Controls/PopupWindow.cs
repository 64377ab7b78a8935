/*
 * Provides a dialog window that sizes itself to its content and is placed by code rather than by
 * the platform. Both constructors apply that setup and hook three handlers. The first activation
 * centres the window over the application main window and then unhooks its handler, every
 * activation runs MarkActivated, and closing resets a popup flag. The ShowDialog methods set that
 * flag on the main window's DataContext before showing, but only when it implements IPopupHost, so
 * the host can reflect that a dialog is up until the closing handler clears it.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Platform;
using Avalonia.Styling;
using Norvatec.Mvvm.ViewModels;
using DordaNix.Implementations;

namespace DordaNix.Controls
{
    public class PopupWindow : Window, IStyleable
    {
        /// <summary>
        /// Takes the platform window implementation from the caller and is otherwise set up exactly
        /// like the parameterless constructor.
        /// </summary>
        public PopupWindow(IWindowImpl impl)
            : base(impl)
        {
            SizeToContent = SizeToContent.WidthAndHeight;
            WindowStartupLocation = WindowStartupLocation.Manual;
            Subscribe();
        }

        /// <summary>
        /// The window the dialogs create: the platform gives it its window.
        /// </summary>
        public PopupWindow()
        {
            SizeToContent = SizeToContent.WidthAndHeight;
            WindowStartupLocation = WindowStartupLocation.Manual;
            Subscribe();
        }

        /// <summary>
        /// The first activation centres the popup and marks it activated; closing clears the main
        /// window's flag.
        /// </summary>
        private void Subscribe()
        {
            Activated += PopupWindow_Activated;
            Activated += MarkActivated;
            Closing += PopupWindow_Closing;
        }

        /// <summary>
        /// isActivated becomes true on activation and nothing here resets it. When
        /// closeAfterInitialize is set, MarkActivated closes the window on its next activation.
        /// </summary>
        private bool isActivated = false;
        private bool closeAfterInitialize = false;

        private void PopupWindow_Closing(object sender, CancelEventArgs e)
        {
            SetParentWindowPopupBackground(false, AvaloniaNorvatecWindows.GetApplicationMainWindow());
        }

        /// <summary>
        /// Declared with new, not override, so the popup flag is only raised when the call goes
        /// through a PopupWindow reference. A call through a variable typed as Window reaches the
        /// base method directly.
        /// </summary>
        public new Task<TResult> ShowDialog<TResult>(Window parent)
        {
            SetParentWindowPopupBackground(true, AvaloniaNorvatecWindows.GetApplicationMainWindow());

            return base.ShowDialog<TResult>(parent);
        }

        public new Task ShowDialog(Window parent)
        {
            SetParentWindowPopupBackground(true, AvaloniaNorvatecWindows.GetApplicationMainWindow());

            return base.ShowDialog(parent);
        }

        /// <summary>
        /// Does nothing when the window is null or when its DataContext does not implement
        /// IPopupHost.
        /// </summary>
        private void SetParentWindowPopupBackground(bool value, Window window)
        {
            if (window != null)
            {
                if (window.DataContext is IPopupHost mainWindow)
                {
                    mainWindow.IsPopupOpen = value;
                }
            }
        }

        /// <summary>
        /// Centres on the application main window, not on the parent passed to ShowDialog. Example:
        /// a main window at (100, 50) with a client size of 800 by 600 and a desired size of 200 by
        /// 100 gives x = 100 + 400 - 100 = 400 and y = 50 + 300 - 50 = 300. The int casts drop any
        /// fractional part.
        /// </summary>
        private void PopupWindow_Activated(object? sender, EventArgs e)
        {
            Window? parentWindow = AvaloniaNorvatecWindows.GetApplicationMainWindow();

            // The loop body runs at most once, because every path through it ends in break, so it
            // works as an if with early exits.
            while (parentWindow != null)
            {
                PixelPoint parentWindowPosition = parentWindow.Position;
                Size clientSize = parentWindow.ClientSize;

                if (clientSize.Width == double.NaN || clientSize.Height == double.NaN)
                    break;

                var size = DesiredSize;

                if (size.Height == double.NaN || size.Width == double.NaN)
                    break;

                parentWindow.WindowStartupLocation = WindowStartupLocation.Manual;

                var x = parentWindowPosition.X + (clientSize.Width / 2) - (size.Width / 2);
                var y = parentWindowPosition.Y + (clientSize.Height / 2) - (size.Height / 2);

                var pixelPoint = new PixelPoint((int)x, (int)y);

                Position = pixelPoint;

                // Unhooking after the first placement means later activations, such as returning
                // from another application, do not recentre the window.
                Activated -= PopupWindow_Activated;

                break;
            }
        }

        /// <summary>
        /// The same key is returned whatever the runtime type, so classes derived from this window
        /// are still styled as PopupWindow.
        /// </summary>
        protected override Type StyleKeyOverride => typeof(PopupWindow);

        /// <summary>
        /// Stays subscribed and runs on every activation. The flag is cleared before Close is
        /// called, so a further activation does not close the window a second time.
        /// </summary>
        void MarkActivated(object sender, System.EventArgs e)
        {
            isActivated = true;

            if (closeAfterInitialize)
            {
                closeAfterInitialize = false;

                Close();
            }
        }
    }
}
