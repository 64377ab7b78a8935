internal partial class DialogOptions
{
    /// <summary>
    /// Whether the user took the first button (Yes, OK): the dialog's result, which MessageBox keeps
    /// in ShowCancelButton.
    /// </summary>
    internal bool Yes => ShowCancelButton;
}
