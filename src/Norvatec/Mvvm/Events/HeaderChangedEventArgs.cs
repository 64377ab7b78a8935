/*
 * Event args that carry no data, with one shared static Default instance.
 */
namespace Norvatec.Mvvm.Events;

public class HeaderChangedEventArgs : FmrteEventArgs
{
    public static HeaderChangedEventArgs Default = new HeaderChangedEventArgs();
}
