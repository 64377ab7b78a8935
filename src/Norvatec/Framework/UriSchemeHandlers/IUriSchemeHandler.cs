namespace Norvatec.Framework.UriSchemeHandlers;

/// <summary>
/// This interface is for the Uri handler, which is only supported in some platforms, such as Windows.
/// It's important to include the "Uri.VERSION.cs" file in the Program Project, so that the application is properly set in Window's Registry, so the OS can call the executable with the proper arguments.
/// </summary>
public interface IUriSchemeHandler
{
    public event EventHandler<MessageReceivedEventArgs> OnMessageReceived;

    /// <summary>
    /// These members lack the public modifier that others carry, but interface members are public
    /// by default, so the mix changes nothing.
    /// </summary>
    string GetProtocol();
    string GenerateUri(string path);
    /// <summary>
    /// This method is only here to serve for the unit tests. Real applications should never use it.
    /// Due to the Avalonia structure, with a "App" class being the only "Public" class and has immediate initialization, tht's the means any code outside of the library can use to simulate an incoming Uri.
    /// </summary>
    /// <param name="message">The full URI containing all data</param>
    public void RaiseReceivedMessage(string message);
}
