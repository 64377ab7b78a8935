/// <summary>
/// Pairs a file path with an enabled flag, which stays false unless the two-argument constructor
/// sets it.
/// </summary>
internal class ProcessTarget
{
    internal ProcessTarget(string filePath)
    {
        this.FilePath = filePath;
        this.IsEnabled = false;
    }

    internal ProcessTarget(string filePath, bool isEnabled)
    {
        this.FilePath = filePath;
        this.IsEnabled = isEnabled;
    }

    internal string FilePath { get; set; }

    internal bool IsEnabled { get; set; }
}
