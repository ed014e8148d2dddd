/*
 * Generic data type codes, numbered implicitly from 0, with Description text on some members.
 */
using System.ComponentModel;

namespace BaseData.Iec103
{
    [Description("Data Type")]
    public enum GenericDataType
    {
        /// <summary>
        /// The trailing comments record the implicit values 0 through 12. Adding a member between
        /// them would shift every later value up to MeasurandQuality.
        /// </summary>
        [Description("No Data")]
        NoData, //0

        [Description("Ascii")]
        Ascii, //1

        [Description("Packed Bit Stream")]
        PackedBitStream, //2

        UI, //3

        I, //4

        UF, //5

        F, //6

        Float, //7

        Double, //8

        [Description("Double Point Information")]
        DoublePointInformation, //9

        [Description("Single Point Information")]
        SinglePointInformation, //10

        [Description("Double Point Information with Transient and Error")]
        DoublePointTransientError, //11

        [Description("Measurand with Quality Descriptor")]
        MeasurandQuality, //12

        /// <summary>
        /// The explicit 14 leaves 13 without a member and restarts the count.
        /// GenericIdentificationNumber is 15, RelativeTime 16, FunctionInformation 17 and
        /// TimeTagged 18, and so on up to DataStructure 23 and Index 24.
        /// </summary>
        [Description("Binary Time")]
        BinaryTime = 14,

        [Description("Generic Identification Number")]
        GenericIdentificationNumber,            

        [Description("Relative Time")]
        RelativeTime,            

        [Description("Function Type and Information Number")]
        FunctionInformation,            

        [Description("Time Tagged Message")]
        TimeTagged,           

        [Description("Time Tagged Message with Relative Time")]
        TimeTaggedRelative,           

        [Description("Time Tagged Measurand with Relative Time")]
        TimeTaggedMeasurandRelative,            

        [Description("External Text Number")]
        ExternalText,

        [Description("Generic Reply Code")]
        GenericReply,            

        [Description("Data Structure")]
        DataStructure,

        Index
    }
}
