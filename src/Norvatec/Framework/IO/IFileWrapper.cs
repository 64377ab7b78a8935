namespace Norvatec.Framework.IO;

/// <summary>
/// Wrapper interface classes for file methods, so the unit tests can properly test classes that work with file operations.
/// </summary>
public interface IFileWrapper
{
    /// <summary>
    /// Signatures mirror File.Delete and File.WriteAllBytes, so test doubles can stand in.
    /// </summary>
    public void Delete(string path);
    public void WriteAllBytes(string path, byte[] bytes);
}
