/*
 * Line error flags that combine by bit; for example, Parity | Timeout is 0x11. Bit 0x40 has no
 * member.
 */
using System;

namespace BaseData.Messages
{
    [Flags]
    public enum LineStatus
    {
        None = 0,
        Parity = 0x1,
        Frame = 0x2,
        Overrun = 0x4,
        Security = 0x8,
        Timeout = 0x10,
        Protocol = 0x20,

        SecurityWord = 0x80,
        SdlcflagWord = 0x100,
        Disconnect = 0x200,
        SequenceError = 0x400
    }
}
