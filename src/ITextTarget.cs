using System.Threading.Tasks;

/// <summary>
/// Where copied text goes: the desktop clipboard in the running program.
/// </summary>
internal interface ITextTarget
{
    Task SetTextAsync(string text);

    void SetText(string text) => _ = SetTextAsync(text);
}
