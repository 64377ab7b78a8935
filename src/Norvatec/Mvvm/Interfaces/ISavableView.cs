/*
 * Views whose changes can be saved; SaveViewChanges returns a string.
 */
namespace Norvatec.Mvvm.Interfaces
{
    public interface ISavableView
    {
        string SaveViewChanges();
    }
}
