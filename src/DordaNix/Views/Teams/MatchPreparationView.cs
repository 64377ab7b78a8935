/*
 * Partial code-behind for a match preparation view whose progress bars act as drag sliders.
 * FindAndBind looks up a bar by name and hooks the shared pointer-move handler to it. The handler
 * turns the pointer's horizontal position into a percentage of the bar's width, but only while the
 * left button alone is held with no modifier keys.
 */
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Markup.Xaml;

namespace DordaNix.Views.Teams
{
    public partial class MatchPreparationView : UserControl
    {
        private readonly ProgressBar progFormation;
        private readonly ProgressBar progMentality;
        private readonly ProgressBar progPassingStyle;
        private readonly ProgressBar progCreativeFreedom;
        private readonly ProgressBar progClosingDown;
        private readonly ProgressBar progMarking;
        private readonly ProgressBar progTempo;
        private readonly ProgressBar progWidth;

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }

        /// <summary>
        /// Returns null when no bar has that name, and then nothing is hooked. Otherwise the hooked
        /// bar is returned so the caller can store it.
        /// </summary>
        private ProgressBar FindAndBind(string name)
        {
            var progressBar = this.FindControl<ProgressBar>(name);
            if (progressBar != null)
            {
                progressBar.PointerMoved += ProgressBar_PointerMoved;
            }

            return progressBar;
        }

        private void ProgressBar_PointerMoved(object sender, PointerEventArgs e)
        {
            try
            {
                if (sender is ProgressBar progressBar)
                {
                    var buttons = e.GetCurrentPoint(null).Properties;
                    // Updates the bar only during a plain left-button drag. Any modifier key, or
                    // any other mouse button held at the same time, skips the update.
                    if (e.KeyModifiers == KeyModifiers.None && buttons.IsLeftButtonPressed && !buttons.IsRightButtonPressed && !buttons.IsMiddleButtonPressed && !buttons.IsXButton1Pressed && !buttons.IsXButton2Pressed)
                    {
                        var prog = (ProgressBar)sender;
                        var point = e.GetPosition(prog);
                        
                        double value;
                        // Pointer position as a percentage of the bar's width. For example, X =
                        // 150 on a 200-wide bar gives 15000 / 200 = 75.
                        var percent = point.X * 100;
                        var width = prog.Bounds.Width;
                        value = percent / width;
                        // Snaps the top end to a full bar, so a pointer near the right edge still
                        // reaches 100. For example, 99.4 becomes 100.
                        if (value >= 99)
                        {
                            value = 100;
                        }
                        prog.Value = value;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // An exception raised while reading the pointer or setting the value is logged and
                // not propagated out of the event handler.
                FrameworkLog.GeneralLogger.Error(ex);
            }
        }
    }
}
