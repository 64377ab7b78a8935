namespace Norvatec.Framework.IO.Storage;

/// <summary>
/// The storage that keeps the signed-in user's profile (IStorage, under the name the user account
/// uses).
/// </summary>
public interface ISecureStorage<T> : IStorage<T>
{
}
