/*
 * U-format function bits, one per member from 0x04 to 0x80; the two low bits have no name.
 */
using System;

namespace BaseData.Iec104
{
    [Flags]
    public enum UFormatTypes
    {
        None = 0,

        StartDTAct = 0x04,
        StartDTCon = 0x08,
        StopDTAct = 0x10,
        StopDTCon = 0x20,
        TestFRAct = 0x40,
        TestFRCon = 0x80
    }
}
