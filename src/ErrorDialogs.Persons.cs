/// <summary>
/// The message boxes under the names the career plans use (MessageBoxWrapper).
/// </summary>
internal sealed partial class ErrorDialogs
{
    public static void ShowMessageBox(string message) => ShowMessage(message);

    public static void ShowOperationFailedMessage() =>
        ShowError(LanguageText.GetTextOrFallback("/MainWindow/Common/OperationFailed/@Name", "The operation failed."));
}
