/*
 * Generic persistence contract that saves, loads and deletes one value, exposing Folder.
 */
namespace Norvatec.Framework.IO.Storage;

public interface IStorage<T>
{
    public bool Save(T data);
    public bool Delete();
    public T Load();

    public string Folder { get; }
}
