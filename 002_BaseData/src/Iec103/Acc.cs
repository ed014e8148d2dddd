/*
 * Actual channel numbers for Iec103: 0 is global, and 1 to 8 are the channels named in each
 * Description text; any value above 8 has no member.
 */
using System.ComponentModel;

namespace BaseData.Iec103
{
    [Description("Actual Channel")]
    public enum Acc
    {
        [Description("global")] Global = 0x00,
        [Description("I(L1)")] IL1 = 0x01,
        [Description("I(L2)")] IL2 = 0x02,
        [Description("I(L3)")] IL3 = 0x03,
        [Description("I(LN)")] Iln = 0x04,
        [Description("V(L1E)")] VL1E = 0x05,
        [Description("V(L2E)")] VL2E = 0x06,
        [Description("V(L3E)")] VL3E = 0x07,
        [Description("V(EN)")] Ven = 0x08,
    }
}
