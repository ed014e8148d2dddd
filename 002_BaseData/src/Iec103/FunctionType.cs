/*
 * Function type codes; every named value besides None fits in one byte, from 128 to 255.
 */
using System.ComponentModel;

namespace BaseData.Iec103
{
    public enum FunctionType
    {
        /// <summary>
        /// Zero is the default of an unset field and is hidden from the property grid, so only the
        /// nonzero codes are offered.
        /// </summary>
        [Browsable(false)]
        None = 0,

        [Description("Distance Protection t(z)")]
        FunType128 = 128,

        [Description("Overcurrent Protection |>>")]
        FunType160 = 160,

        [Description("Transformer Differential Protection d|T")]
        FunType176 = 176,

        [Description("Line Differential Protection d|L")]
        FunType192 = 192,

        [Description("Generic Function Type GEN")]
        FunType254 = 254,

        [Description("Global Function Type GLB")]
        FunType255 = 255
    }
}
