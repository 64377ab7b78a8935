/// <summary>
/// A file read into a header model; Notify writes it to filePath, in the header kind given or
/// its own.
/// </summary>
internal abstract class ReportBase<T> where T : FileHeader
{
    /// <summary>
    /// The path the file was read from; empty or null when it came from a stream.
    /// </summary>
    protected string caption;
    protected T model;

    internal abstract void Notify(string filePath, ScanMode? mode = null);
}
