/*
 * Message kinds numbered 0 to 5; Monitor, value 5, is hidden from the grid.
 */
using System.ComponentModel;

namespace BaseData.Messages
{
    public enum MessageType
    {
        Message,
        Timeout,
        Event,
        Modem,
        BadResponse,

        [Browsable(false)]
        Monitor
    }
}
