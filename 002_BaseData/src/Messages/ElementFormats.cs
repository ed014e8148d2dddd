/*
 * Format flags at bits 16 and 17, that is, 0x10000 and 0x20000.
 */
using System;

namespace BaseData.Messages
{
    [Flags]
    public enum ElementFormats
    {
        None = 0,

        NL = 1 << 16,
        NLForced = 1 << 17
    }
}
