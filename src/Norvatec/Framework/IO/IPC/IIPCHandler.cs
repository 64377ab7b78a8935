/*
 * Contract for messaging other instances, start/stop listening, and checking IsNotFirstInstance.
 */
namespace Norvatec.Framework.IO.IPC;

public interface IIPCHandler
{
    event EventHandler<string> OnMessageReceived;

    bool SendMessageToOthers(string message);

    void StartListening();

    void StopListening();

    bool IsNotFirstInstance();
}
