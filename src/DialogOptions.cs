/*
 * Carries two boolean flags, ShowCancelButton and ShowRetryButton, each a plain read-write wrapper
 * over its own field; a new instance has both false.
 */
using System.Runtime.CompilerServices;

internal partial class DialogOptions
{
    private bool _showCancelButton;
    private bool _showRetryButton;

    internal bool ShowCancelButton
    {
        get { return _showCancelButton; }
        set { _showCancelButton = value; }
    }

    internal bool ShowRetryButton
    {
        get { return _showRetryButton; }
        set { _showRetryButton = value; }
    }

    public DialogOptions()
    {
    }
}
