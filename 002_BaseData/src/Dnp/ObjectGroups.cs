/*
 * Lists the variations of each DNP object group as an enum named APObj plus the group number,
 * matching the strings that APObjectType passes to VariationAttribute. Each member's numeric value
 * is its variation number, so casting an integer gives the matching member; for example
 * (APObj30Var)5 is AnalogFloat. The enums for groups 0 to 52, and APObj23Var, start with a visible
 * Any at zero. Those for groups 60 to 90 start with a None at zero that is marked not browsable.
 * Description texts give the readable name of each variation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace BaseData.Dnp
{
    /// <summary>
    /// Variation enumerator
    /// </summary>
    public enum APObj0Var
    {
        /// <summary>
        /// Any is zero, so default(APObj0Var) and any unset field of this type read as Any.
        /// </summary>
        [Description("Any")]
        Any = 0,
        [Description("Buffer Overflow")]
        BufferOverflow = 1,
        [Description("Operation Busy")]
        OperationBusy = 2,
        [Description("Configuration Corrupt")]
        ConfigCorrupt = 3,
        /// <summary>
        /// Values jump from 3 to 249, so the members from 249 to 255 reach the top of the byte
        /// range and every number from 4 to 248 casts to an unnamed value.
        /// </summary>
        [Description("Set")]
        Set = 249,
        [Description("Authentication Version")]
        AuthVersion = 250,
        [Description("Security Statistics Version")]
        SecurityStatsVersion = 251,
        [Description("Extended Version")]
        ExtendedVersion = 252,
        [Description("Statistics Version")]
        StatisticsVersion = 253,
        [Description("Version")]
        Version = 254,
        [Description("Attribute List")]
        AttributeList = 255,
    }

    /// <summary>
    /// Binary Input Variations.
    /// </summary>
    public enum APObj1Var
    {
        [Description("Any")]
        Any = 0,
        [Description("Single Bit")]
        SingleBit = 1,
        [Description("Single Bit with Flag")]
        SingleBitFlag = 2,
    }

    /// <summary>
    /// Binary Input Event Variations.
    /// </summary>
    public enum APObj2Var
    {
        /// <summary>
        /// Event variations here go from no time (1) to absolute time (2) to relative time (3);
        /// APObj4Var repeats this layout for the 2-bit group.
        /// </summary>
        [Description("Any")]
        Any = 0,
        [Description("Binary Exception without Time")]
        BinaryException = 1,
        [Description("Binary Exception with Time")]
        BinaryExceptionTime = 2,
        [Description("Binary Exception with Relative Time")]
        BinaryExceptionRelative = 3,
    }

    public enum APObj3Var
    {
        [Description("Any")]
        Any = 0,
        [Description("Binary Input (2-bit)")]
        BinaryInput2 = 1,
        [Description("Binary Input (2-bit) with Status")]
        BinaryInputStatus2 = 2,
    }

    public enum APObj4Var
    {
        [Description("Any")]
        Any = 0,
        [Description("Binary Exception (2-bit) without Time")]
        BinaryException2 = 1,
        [Description("Binary Exception (2-bit) with Time")]
        BinaryExceptionTime2 = 2,
        [Description("Binary Exception (2-bit) with Relative Time")]
        BinaryExceptionRelative2 = 3,
    }

    public enum APObj10Var
    {
        [Description("Any")]
        Any = 0,
        [Description("Binary Output Status")]
        BinaryOutputStatus = 2,
    }

    public enum APObj11Var
    {
        [Description("Any")]
        Any = 0,
        /// <summary>
        /// Variation 1 is without time and 2 is with time, matching how groups 2 and 4 number their
        /// first two variations.
        /// </summary>
        [Description("Binary Output Event without Time")]
        BinaryOutputEvent = 1,
        [Description("Binary Output Event with Time")]
        BinaryOutputEventTime = 2,
    }

    public enum APObj12Var
    {
        [Description("Any")]
        Any = 0,
        /// <summary>
        /// ControlBlock (1) through PatternMask (3) are the only variations of group 12, the
        /// command group that APObjectType places in GroupClass.Command.
        /// </summary>
        [Description("Control Relay Output Block")]
        ControlBlock = 1,
        [Description("Pattern Control Block")]
        PatternCtrlBlock = 2,
        [Description("Pattern Mask")]
        PatternMask = 3
    }
    public enum APObj13Var
    {
        [Description("Any")]
        Any = 0,
        /// <summary>
        /// Keeps values 1 and 2 as in APObj11Var and adds 3 for the detailed-time form.
        /// </summary>
        [Description("Binary Output Command Event without Time")]
        BinaryOutputCommandEvent = 1,
        [Description("Binary Output Command Event with Time")]
        BinaryOutputCommandEventTime = 2,
        [Description("Binary Output Command Event with Detailed Time")]
        BinaryOutputCommandEventDetailedTime = 3,
    }

    /// <summary>
    /// Analog Input Variations.
    /// </summary>
    public enum APObj30Var
    {
        /// <summary>
        /// Values 1 to 4 cover integer sizes, 32-bit before 16-bit, with 3 and 4 the flag-less
        /// forms of 1 and 2; 5 and 6 are the float forms. For example, (APObj30Var)4 is
        /// Analog16Noflag.
        /// </summary>
        [Description("Any")]
        Any = 0,
        [Description("Analog (32-bit)")]
        Analog32 = 1,
        [Description("Analog (16-bit)")]
        Analog16 = 2,
        [Description("Analog (32-bit) without Flag")]
        Analog32Noflag = 3,
        [Description("Analog (16-bit) without Flag")]
        Analog16Noflag = 4,
        [Description("Analog (Short Float)")]
        AnalogFloat = 5,
        [Description("Analog (Long Float)")]
        AnalogDouble = 6,
    }

    /// <summary>
    /// Frozen Analog Inputs Variations.
    /// </summary>
    public enum APObj31Var
    {
        /// <summary>
        /// Frozen analog variations come in pairs: 1–2 plain, 3–4 with time of freeze, 5–6 without
        /// flag and 7–8 floating point, with the 32-bit or short float form first in each pair.
        /// </summary>
        [Description("Any")]
        Any = 0,
        [Description("Frozen Analog (32-bit)")]
        FrozenAnalog32 = 1,
        [Description("Frozen Analog (16-bit)")]
        FrozenAnalog16 = 2,
        [Description("Frozen Analog (32-bit) with Time of Freeze")]
        FrozenAnalog32Time = 3,
        [Description("Frozen Analog (16-bit) with Time of Freeze")]
        FrozenAnalog16Time = 4,
        [Description("Frozen Analog (32-bit) without Flag")]
        FrozenAnalog32Noflag = 5,
        [Description("Frozen Analog (16-bit) without Flag")]
        FrozenAnalog16Noflag = 6,
        [Description("Frozen Analog (Short Float)")]
        FrozenAnalogFloat = 7,
        /// <summary>
        /// The long float frozen variation is named AnalogDouble, the same name APObj30Var uses for
        /// its value 6, but its value here is 8.
        /// </summary>
        [Description("Frozen Analog (Long Float)")]
        AnalogDouble = 8,

    }

    /// <summary>
    /// Analog Input Event Variations.
    /// </summary>
    public enum APObj32Var
    {
        /// <summary>
        /// Odd values are 32-bit or short float and even values are 16-bit or long float; 1–2 and
        /// 5–6 carry no time, while 3–4 and 7–8 do. For example, 7 is short float with time.
        /// </summary>
        [Description("Any")]
        Any = 0,
        [Description("Analog (32-bit) without Time")]
        AnalogException32 = 1,
        [Description("Analog (16-bit) without Time")]
        AnalogException16 = 2,
        [Description("Analog (32-bit) with Time")]
        AnalogException32Time = 3,
        [Description("Analog (16-bit) with Time")]
        AnalogException16Time = 4,
        [Description("Analog (Short Float) without Time")]
        AnalogExceptionFloat = 5,
        [Description("Analog (Long Float) without Time")]
        AnalogExceptionDouble = 6,
        [Description("Analog (Short Float) with Time")]
        AnalogExceptionFloatTime = 7,
        [Description("Analog (Long Float) with Time")]
        AnalogExceptionDoubleTime = 8,
    }

    /// <summary>
    /// Frozen Analog Inputs Event Variations.
    /// </summary>
    public enum APObj33Var
    {
        /// <summary>
        /// Uses the same value layout as APObj32Var, so a given variation number means the same
        /// size and time option for frozen and unfrozen analog events.
        /// </summary>
        [Description("Any")]
        Any = 0,
        [Description("Frozen Analog (32-bit) without Time")]
        FrozenAnalogException32 = 1,
        [Description("Frozen Analog (16-bit) without Time")]
        FrozenAnalogException16 = 2,
        [Description("Frozen Analog (32-bit) with Time")]
        FrozenAnalogException32Time = 3,
        [Description("Frozen Analog (16-bit) with Time")]
        FrozenAnalogException16Time = 4,
        [Description("Frozen Analog (Short Float) without Time")]
        FrozenAnalogExceptionFloat = 5,
        [Description("Frozen Analog (Long Float) without Time")]
        FrozenAnalogExceptionDouble = 6,
        [Description("Frozen Analog (Short Float) with Time")]
        FrozenAnalogExceptionFloatTime = 7,
        [Description("Frozen Analog (Long Float) with Time")]
        FrozenAnalogExceptionDoubleTime = 8,
    }

    /// <summary>
    /// Analog Input Deadband Variations.
    /// </summary>
    public enum APObj34Var
    {
        [Description("Any")]
        Any = 0,
        /// <summary>
        /// Deadband puts 16-bit at 1 and 32-bit at 2, the reverse of APObj30Var, so sizes cannot be
        /// carried over by value between the two enums.
        /// </summary>
        [Description("Analog Deadband (16-bit)")]
        AnalogDeadBand16 = 1,
        [Description("Analog Deadband (32-bit)")]
        AnalogDeadBand32 = 2,
        [Description("Analog Deadband (Short Float)")]
        AnalogDeadBandFloat = 3,
    }

    public enum APObj40Var
    {
        [Description("Any")]
        Any = 0,
        /// <summary>
        /// Output status and APObj41Var output block share one layout: 1 is 32-bit, 2 is 16-bit, 3
        /// is short float and 4 is long float.
        /// </summary>
        [Description("Analog Output Status (32-bit)")]
        AnalogOutputStatus32 = 1,
        [Description("Analog Output Status (16-bit)")]
        AnalogOutputStatus16 = 2,
        [Description("Analog Output Status (Short Float)")]
        AnalogOutputStatusFloat = 3,
        [Description("Analog Output Status (Long Float)")]
        AnalogOutputStatusDouble = 4,
    }

    public enum APObj41Var
    {
        [Description("Any")]
        Any = 0,
        [Description("Analog Output Block (32-bit)")]
        AnalogOutputBlock32 = 1,
        [Description("Analog Output Block (16-bit)")]
        AnalogOutputBlock16 = 2,
        [Description("Analog Output Block (Short Float)")]
        AnalogOutputBlockFloat = 3,
        [Description("Analog Output Block (Long Float)")]
        AnalogOutputBlockDouble = 4,
    }

    public enum APObj42Var
    {
        [Description("Any")]
        Any = 0,
        /// <summary>
        /// Output event variations follow the same layout as APObj32Var: 1–2 integer without time,
        /// 3–4 integer with time, 5–6 float without time and 7–8 float with time. APObj43Var
        /// repeats it.
        /// </summary>
        [Description("Analog Output Event (32-bit)")]
        AnalogOutputEvent32 = 1,
        [Description("Analog Output Event (16-bit)")]
        AnalogOutputEvent16 = 2,
        [Description("Analog Output Event (32-bit) with Time")]
        AnalogOutputEventTime32 = 3,
        [Description("Analog Output Event (16-bit)with Time")]
        AnalogOutputEventTime16 = 4,
        [Description("Analog Output Event (Short Float)")]
        AnalogOutputEventFloat = 5,
        [Description("Analog Output Event (Long Float)")]
        AnalogOutputEventDouble = 6,
        [Description("Analog Output Event (Short Float) with Time")]
        AnalogOutputEventTimeFloat = 7,
        [Description("Analog Output Event (Long Float) with Time")]
        AnalogOutputEventTimeDouble = 8,
    }

    public enum APObj43Var
    {
        [Description("Any")]
        Any = 0,
        [Description("Analog Output Command (32-bit)")]
        AnalogOutputCommand32 = 1,
        [Description("Analog Output Command (16-bit)")]
        AnalogOutputCommand16 = 2,
        [Description("Analog Output Command (32-bit) with Time")]
        AnalogOutputCommandTime32 = 3,
        [Description("Analog Output Command (16-bit)with Time")]
        AnalogOutputCommandTime16 = 4,
        [Description("Analog Output Command (Short Float)")]
        AnalogOutputCommandFloat = 5,
        [Description("Analog Output Command (Long Float)")]
        AnalogOutputCommandDouble = 6,
        [Description("Analog Output Command (Short Float) with Time")]
        AnalogOutputCommandTimeFloat = 7,
        [Description("Analog Output Command (Long Float) with Time")]
        AnalogOutputCommandTimeDouble = 8,
    }

    /// <summary>
    /// Groups 50, 51 and 52 number their variations from 1 and keep Any at zero; they are the last
    /// group enums to do so before the None-based enums start at group 60.
    /// </summary>
    public enum APObj50Var
    {
        [Description("Any")]
        Any = 0,
        [Description("Time and Date")]
        TimeDate = 1,
        [Description("Time and Date with Interval")]
        TimeDateInterval = 2,
        [Description("Last Recorded Time")]
        LastRecordedTime = 3,
    }

    public enum APObj51Var
    {
        [Description("Any")]
        Any = 0,
        [Description("Time and Date CTO")]
        TimeDateCto = 1,
        [Description("Time and Date CTO Un-synchronized")]
        TimeDateCtoUNSynch = 2,
    }

    public enum APObj52Var
    {
        [Description("Any")]
        Any = 0,
        [Description("Time Delay Course")]
        TimeDelayCourse = 1,
        [Description("Time Delay Fine")]
        TimeDelayFine = 2,
    }

    public enum APObj60Var
    {
        /// <summary>
        /// From here on, zero is a non-browsable None instead of a visible Any, so
        /// default(APObj60Var) is None.
        /// </summary>
        [Browsable(false)]
        None = 0,
        /// <summary>
        /// Class n maps to value n + 1 because None takes zero; for example, Class2 is 3.
        /// </summary>
        [Description("Class 0")]
        Class0 = 1,
        [Description("Class 1")]
        Class1 = 2,
        [Description("Class 2")]
        Class2 = 3,
        [Description("Class 3")]
        Class3 = 4,
    }

    public enum APObj70Var
    {
        [Browsable(false)]
        None = 0,
        /// <summary>
        /// File variations run from 1 to 7 with no gaps.
        /// </summary>
        [Description("File Identifier")]
        FileIdentifier = 1,
        [Description("File Authentication")]
        FileAuthentication = 2,
        [Description("File Command")]
        FileCommand = 3,
        [Description("File Command Status")]
        FileCommandStatus = 4,
        [Description("File Transport")]
        FileTransport = 5,
        [Description("File Transport Status")]
        FileTransportStatus = 6,
        [Description("File Information")]
        FileInformation = 7,
    }

    public enum APObj80Var
    {
        [Browsable(false)]
        None = 0,
        /// <summary>
        /// Group 80 has a single named variation: (APObj80Var)1 is InternalIndications.
        /// </summary>
        [Description("Internal Indications")]
        InternalIndications = 1,
    }

    public enum APObj81Var
    {
        [Browsable(false)]
        None = 0,
        [Description("Storage Object")]
        StorageObject = 1,
    }

    public enum APObj82Var
    {
        [Browsable(false)]
        None = 0,
        [Description("Device Profile")]
        DeviceProfile = 1,
    }

    /// <summary>
    /// Among groups 80 to 90, group 83 has two variations and group 86 has three; each of the
    /// others has one.
    /// </summary>
    public enum APObj83Var
    {
        [Browsable(false)]
        None = 0,
        [Description("Private Registration Object")]
        PrivateRegistrationObject = 1,
        [Description("Private Registration Object Descriptor")]
        PrivateRegistrationObjectDescriptor = 2,
    }

    public enum APObj85Var
    {
        [Browsable(false)]
        None = 0,
        [Description("Dataset Prototype with UUID")]
        DataSetPrototypeUuid = 1,
    }

    public enum APObj86Var
    {
        [Browsable(false)]
        None = 0,
        [Description("Data Set Contents")]
        DataSetContents = 1,
        [Description("Characteristics")]
        Characteristics = 2,
        [Description("Point Index Attributes")]
        PointIndexAttributes = 3,
    }

    public enum APObj87Var
    {
        [Browsable(false)]
        None = 0,
        [Description("Present Value")]
        PresentValue = 1,
    }

    public enum APObj88Var
    {
        [Browsable(false)]
        None = 0,
        [Description("Snapshot")]
        Snapshot = 1,
    }

    public enum APObj90Var
    {
        [Browsable(false)]
        None = 0,
        [Description("Application Identifier")]
        ApplicationIdentifier = 1,
    }

    public enum APObj23Var
    {
        /// <summary>
        /// Frozen counter event variations list 1–4 without time and 5–8 with time in the same
        /// order, so adding 4 gives the timed form; for example, 2 (16-bit frozen) becomes 6.
        /// </summary>
        [Description("Any")]
        Any = 0,
        [Description("Frozen Counter Exception (32-bit) without Time")]
        FrozenCounterException32 = 1,
        [Description("Frozen Counter (16-bit) without Time")]
        FrozenCounterException16 = 2,
        /// <summary>
        /// Values 3, 4, 7 and 8 are the delta counter forms within this group.
        /// </summary>
        [Description("Delta Counter (32-bit) without Time")]
        DeltaCounterException32 = 3,
        [Description("Delta Counter (16-bit) without Time")]
        DeltaCounterException16 = 4,
        [Description("Frozen Counter Exception (32-bit) with Time")]
        FrozenCounterException32Time = 5,
        [Description("Frozen Counter (16-bit) with Time")]
        FrozenCounterException16Time = 6,
        [Description("Delta Counter (32-bit) with Time")]
        DeltaCounterException32Time = 7,
        [Description("Delta Counter (16-bit) with Time")]
        DeltaCounterException16Time = 8,
    }
}
