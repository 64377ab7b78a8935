internal partial class DialogOptions
{
    /// <summary>
    /// Whether the user took the first button (Yes, OK): the dialog's result, which MessageBox keeps
    /// in ShowCancelButton.
    /// </summary>
    internal bool Yes => ShowCancelButton;
}

/// <summary>
/// The dialog's result under the names the newer club screens and the competition stages read it by: the first button
/// (Yes, OK) is kept in ShowCancelButton and the "do not show again" box in ShowRetryButton.
/// </summary>
internal partial class DialogOptions
{
    internal bool WasYesClicked => ShowCancelButton;

    internal bool Confirmed => ShowCancelButton;

    internal bool DialogResult => ShowCancelButton;

    internal bool DontShowAgain => ShowRetryButton;

    internal bool ActionValue => ShowRetryButton;
    internal bool Checked => ShowRetryButton;
}
