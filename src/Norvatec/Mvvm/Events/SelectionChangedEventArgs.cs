/*
 * Event args holding the newly selected item, set once through a private setter.
 */
namespace Norvatec.Mvvm.Events;

public class SelectionChangedEventArgs<T> : FmrteEventArgs
{
    private T item;

    public T Item { get => this.item; private set => this.item = value; }

    public SelectionChangedEventArgs(T item)
    {
        this.Item = item;
    }
}
