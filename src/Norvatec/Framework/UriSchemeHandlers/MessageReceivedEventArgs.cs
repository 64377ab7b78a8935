/*
 * Event data that carries one message string, set once in the constructor.
 */
using System;

namespace Norvatec.Framework.UriSchemeHandlers;

public class MessageReceivedEventArgs : EventArgs
{
    private readonly string m_message;

    public MessageReceivedEventArgs(string message)
    {
        m_message = message;
    }

    public string Message
    {
        get
        {
            return m_message;
        }
    }
}
