/*
 * Describes each DNP object group as an APObjectType member whose numeric value matches the number
 * in the variation enum name given to its VariationAttribute, and links it through attributes to a
 * class and, for data points, a quality flags enum. The strings passed to VariationAttribute and
 * QualityAttribute equal the names of enums such as APObj30Var and APObjAIQualities, and the
 * compiler does not check them against those names, so renaming either enum means editing the
 * string too. Indications is a bit set of status flags. The five quality enums are also bit sets,
 * and their SmartPropertyGrid attributes ask the property grid for check-box editing.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using VisualHint.SmartPropertyGrid;

namespace BaseData.Dnp
{
    // Object Types section
    public enum APObjectType
    {
        /// <summary>
        /// DeviceAttribute is the only member placed in GroupClass.Attrib.
        /// </summary>
        [VariationAttribute("APObj0Var")]
        [GroupClass(GroupClass.Attrib)]
        [Description("Device Attribute")]
        DeviceAttribute = 0,

        /// <summary>
        /// All four binary input groups (1, 2, 3 and 4) name APObjDIQualities, whether Static or
        /// Event.
        /// </summary>
        [VariationAttribute("APObj1Var")]
        [GroupClass(GroupClass.Static)]
        [QualityAttribute("APObjDIQualities")]
        [Description("Binary")]
        Binary = 1,

        [VariationAttribute("APObj2Var")]
        [GroupClass(GroupClass.Event)]
        [Description("Binary Exception")]
        [QualityAttribute("APObjDIQualities")]
        BinaryException = 2,

        [VariationAttribute("APObj3Var")]
        [Description("Binary (2-bit)")]
        [GroupClass(GroupClass.Static)]
        [QualityAttribute("APObjDIQualities")]
        Binary2 = 3,

        [VariationAttribute("APObj4Var")]
        [Description("Binary Exception (2-bit)")]
        [GroupClass(GroupClass.Event)]
        [QualityAttribute("APObjDIQualities")]
        BinaryException2 = 4,

        /// <summary>
        /// Binary output groups 10, 11 and 13 share APObjDosQualities, while the command group 12
        /// carries no quality attribute.
        /// </summary>
        [VariationAttribute("APObj10Var")]
        [GroupClass(GroupClass.Static)]
        [QualityAttribute("APObjDosQualities")]
        [Description("Binary Output Status")]
        BinaryOutputStatus = 10,

        [VariationAttribute("APObj11Var")]
        [GroupClass(GroupClass.Event)]
        [QualityAttribute("APObjDosQualities")]
        [Description("Binary Output Event")]
        BinaryOutputEvent = 11,

        /// <summary>
        /// ControlBlock and AnalogBlock (41) are the only members in GroupClass.Command.
        /// </summary>
        [VariationAttribute("APObj12Var")]
        [GroupClass(GroupClass.Command)]
        [Description("Control Relay Output Block")]
        ControlBlock = 12,

        [VariationAttribute("APObj13Var")]
        [GroupClass(GroupClass.Event)]
        [QualityAttribute("APObjDosQualities")]
        [Description("Binary Output Command Event")]
        BinaryOutputCommandEvent = 13,

        /// <summary>
        /// Counter groups 20 to 23 all use APObjPIQualities, which puts Rollover at the bit where
        /// the analog flags have OverRange.
        /// </summary>
        [VariationAttribute("APObj20Var")]
        [GroupClass(GroupClass.Static)]
        [QualityAttribute("APObjPIQualities")]
        [Description("Binary Counter")]
        BinaryCounter = 20,

        [VariationAttribute("APObj21Var")]
        [GroupClass(GroupClass.Static)]
        [QualityAttribute("APObjPIQualities")]
        [Description("Frozen Counter")]
        FrozenCounter = 21,

        [VariationAttribute("APObj22Var")]
        [GroupClass(GroupClass.Event)]
        [QualityAttribute("APObjPIQualities")]
        [Description("Binary Counter Exception")]
        BinaryCounterException = 22,

        [VariationAttribute("APObj23Var")]
        [GroupClass(GroupClass.Event)]
        [QualityAttribute("APObjPIQualities")]
        [Description("Frozen Counter Exception")]
        FrozenCounterException = 23,

        /// <summary>
        /// Analog groups 30 to 33 share APObjAIQualities; the static pair 30 and 31 and the event
        /// pair 32 and 33 differ only in their GroupClass value.
        /// </summary>
        [VariationAttribute("APObj30Var")]
        [GroupClass(GroupClass.Static)]
        [QualityAttribute("APObjAIQualities")]
        [Description("Analog")]
        Analog = 30,

        [VariationAttribute("APObj31Var")]
        [GroupClass(GroupClass.Static)]
        [QualityAttribute("APObjAIQualities")]
        [Description("Frozen Analog")]
        FrozenAnalog = 31,

        [VariationAttribute("APObj32Var")]
        [GroupClass(GroupClass.Event)]
        [QualityAttribute("APObjAIQualities")]
        [Description("Analog Exception")]
        AnalogException = 32,

        [VariationAttribute("APObj33Var")]
        [GroupClass(GroupClass.Event)]
        [QualityAttribute("APObjAIQualities")]
        [Description("Frozen Analog Exception")]
        FrozenAnalogException = 33,

        /// <summary>
        /// AnalogDeadBand carries no GroupClass and no QualityAttribute. XmlEnum makes
        /// XmlSerializer write and read it as AnalogDeadband, with a lower-case b, so renaming the
        /// member leaves saved XML unchanged, while changing the XmlEnum name does not.
        /// </summary>
        [VariationAttribute("APObj34Var")]
        [XmlEnum(Name = "AnalogDeadband")]
        [Description("Analog Deadband")]
        AnalogDeadBand = 34,

        /// <summary>
        /// Analog output groups 40, 42 and 43 use APObjAosQualities, which defines only the four
        /// low bits 0x01 to 0x08.
        /// </summary>
        [VariationAttribute("APObj40Var")]
        [GroupClass(GroupClass.Static)]
        [QualityAttribute("APObjAosQualities")]
        [Description("Analog Output Status")]
        AnalogOutputStatus = 40,

        [VariationAttribute("APObj41Var")]
        [GroupClass(GroupClass.Command)]
        [Description("Analog Block")]
        AnalogBlock = 41,

        [VariationAttribute("APObj42Var")]
        [GroupClass(GroupClass.Event)]
        [QualityAttribute("APObjAosQualities")]
        [Description("Analog Output Event")]
        AnalogOutputEvent = 42,

        [VariationAttribute("APObj43Var")]
        [GroupClass(GroupClass.Event)]
        [QualityAttribute("APObjAosQualities")]
        [Description("Analog Output Command Event")]
        AnalogOutputCommandEvent = 43,

        /// <summary>
        /// Groups 50, 51, 52 and 60 are all Info class and name no quality enum.
        /// </summary>
        [VariationAttribute("APObj50Var")]
        [GroupClass(GroupClass.Info)]
        [Description("Time and Date")]
        TimeDate = 50,

        [VariationAttribute("APObj51Var")]
        [GroupClass(GroupClass.Info)]
        [Description("Time and Date CTO")]
        TimeDateCto = 51,

        [VariationAttribute("APObj52Var")]
        [GroupClass(GroupClass.Info)]
        [Description("Time Delay")]
        TimeDelay = 52,

        [VariationAttribute("APObj60Var")]
        [GroupClass(GroupClass.Info)]
        [Description("Class")]
        Class = 60,

        /// <summary>
        /// XmlEnum keeps FileIdent as the XML text for FileIdentifier, so serialized files carry
        /// the short form regardless of the member name.
        /// </summary>
        [XmlEnum(Name = "FileIdent")]
        [VariationAttribute("APObj70Var")]
        [GroupClass(GroupClass.Info)]
        [Description("File Identifier")]
        FileIdentifier = 70,

        /// <summary>
        /// From Indication onward no member carries a QualityAttribute, so quality enums appear
        /// only among groups 1 to 43.
        /// </summary>
        [VariationAttribute("APObj80Var")]
        [GroupClass(GroupClass.Static)]
        [Description("Indication")]
        Indication = 80,

        [VariationAttribute("APObj81Var")]
        [GroupClass(GroupClass.Info)]
        [Description("Storage")]
        Storage = 81,

        [VariationAttribute("APObj82Var")]
        [GroupClass(GroupClass.Info)]
        [Description("Device Profile")]
        DevProfile = 82,

        /// <summary>
        /// Registration is the only member given GroupClass.Any.
        /// </summary>
        [VariationAttribute("APObj83Var")]
        [GroupClass(GroupClass.Any)]
        [Description("Registration")]
        Registration = 83,

        /// <summary>
        /// The data set groups split by class: 85 and 86 are Info, 87 is Static and 88 is Event.
        /// </summary>
        [VariationAttribute("APObj85Var")]
        [GroupClass(GroupClass.Info)]
        [Description("Data Set Prototype")]
        DataSetPrototype = 85,

        [VariationAttribute("APObj86Var")]
        [GroupClass(GroupClass.Info)]
        [Description("Data Set Descriptor")]
        DataSetDescriptor = 86,

        [VariationAttribute("APObj87Var")]
        [GroupClass(GroupClass.Static)]
        [Description("Data Set")]
        DataSet = 87,

        [VariationAttribute("APObj88Var")]
        [GroupClass(GroupClass.Event)]
        [Description("Dataset Event")]
        DataSetEvent = 88,

        [VariationAttribute("APObj90Var")]
        [GroupClass(GroupClass.Info)]
        [Description("Application Identifier")]
        AppObject = 90,

        [VariationAttribute("APObj100Var")]
        [GroupClass(GroupClass.Static)]
        [Description("Float")]
        Float = 100,

        [VariationAttribute("APObj101Var")]
        [GroupClass(GroupClass.Static)]
        [Description("BCD")]
        Bcd = 101,

        [VariationAttribute("APObj102Var")]
        [GroupClass(GroupClass.Static)]
        [Description("Unsigned Integer")]
        UnsignedInteger = 102,

        [VariationAttribute("APObj110Var")]
        [GroupClass(GroupClass.Static)]
        [Description("Octet String")]
        OctetString = 110,

        /// <summary>
        /// Exception groups 111 and 113 are Event, each one above the Static group it follows (110
        /// and 112).
        /// </summary>
        [VariationAttribute("APObj111Var")]
        [GroupClass(GroupClass.Event)]
        [Description("Octet String Exception")]
        OctetStringException = 111,

        [VariationAttribute("APObj112Var")]
        [GroupClass(GroupClass.Static)]
        [Description("Virtual Terminal")]
        VirtualTerminal = 112,

        [VariationAttribute("APObj113Var")]
        [GroupClass(GroupClass.Event)]
        [Description("Virtual Terminal Exception")]
        VirtualTerminalException = 113,

        [VariationAttribute("APObj120Var")]
        [GroupClass(GroupClass.Info)]
        [Description("Authentication")]
        Authentication = 120
    }

    /// <summary>
    /// Each member from AllStation to ConfigBad is a distinct single bit from 0x0001 to 0x2000, so
    /// members combine with |; for example Class1 | Class3 gives 0x000A. None at zero is
    /// non-browsable, and bits 0x4000 and 0x8000 have no member.
    /// </summary>
    [Flags]
    public enum Indications
    {
        [Browsable(false)]
        None = 0x0000,

        [Description("All Stations")]
        AllStation = 0x0001,

        [Description("Class 1")]
        Class1 = 0x0002,

        [Description("Class 2")]
        Class2 = 0x0004,

        [Description("Class 3")]
        Class3 = 0x0008,

        [Description("TimeSynch")]
        TimeSynch = 0x0010,

        /// <summary>
        /// Local is the only member of this enum with no Description attribute.
        /// </summary>
        Local = 0x0020,

        [Description("Dev Trouble")]
        DevTrouble = 0x0040,

        [Description("Dev Restart")]
        DevRestart = 0x0080,

        [Description("Function Bad")]
        FunctionBad = 0x0100,

        [Description("Object Bad")]
        ObjectBad = 0x0200,

        [Description("Parameter Bad")]
        ParameterBad = 0x0400,

        [Description("Buffer Overflow")]
        BufferOverflow = 0x0800,

        [Description("Operation Busy")]
        OperationBusy = 0x1000,

        [Description("Config Corrupt")]
        ConfigBad = 0x2000
    }

    /// <summary>
    /// Bits 0x01 to 0x08 carry the same names in all five quality enums (Online, Restart, CommLost,
    /// RemoteForced), so a value such as 0x05 reads as Online and CommLost in any of them. None of
    /// the five defines a zero member, so an empty set has no name, and Enum.ToString prints it as
    /// 0.
    /// </summary>
    [Flags]
    [PropertyFeel("checkbox")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    public enum APObjAIQualities
    {
        /// <summary>
        /// Passes the two texts On-line and Off-line to SmartPropertyGrid for showing this single
        /// bit.
        /// </summary>
        [Description("On-line")]
        [PropertyValueDisplayedAs("On-line","Off-line")]
        Online = 0x01,

        [Description("Restart")]
        Restart = 0x02,

        [Description("Communications lost")]
        CommLost = 0x04,

        [Description("Remote forced data")]
        RemoteForced = 0x08,

        [Description("Local forced data")]
        LocalForced = 0x10,

        /// <summary>
        /// OverRange and ReferenceCheck take 0x20 and 0x40; APObjPIQualities uses the same two bits
        /// for Rollover and ReferenceCheck.
        /// </summary>
        [Description("Over-range")]
        OverRange = 0x20,

        [Description("Reference check")]
        ReferenceCheck = 0x40,
    }

    /// <summary>
    /// Only the four shared low bits are defined here, so any bit above 0x08 has no named flag in
    /// this enum.
    /// </summary>
    [Flags]
    [PropertyFeel("checkbox")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    public enum APObjAosQualities
    {
        [Description("On-line")]
        [PropertyValueDisplayedAs("On-line", "Off-line")]
        Online          = 0x01,

        [Description("Restart")]
        Restart         = 0x02,

        [Description("Communications lost")]
        CommLost        = 0x04,

        [Description("Remote forced data")]
        RemoteForced    = 0x08,
    }

    [Flags]
    [PropertyFeel("checkbox")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    public enum APObjDIQualities
    {
        [Description("On-line")]
        [PropertyValueDisplayedAs("On-line", "Off-line")]
        Online          = 0x01,

        [Description("Restart")]
        Restart         = 0x02,

        [Description("Communications lost")]
        CommLost        = 0x04,

        [Description("Remote forced data")]
        RemoteForced    = 0x08,

        [Description("Local forced data")]
        LocalForced     = 0x10,

        /// <summary>
        /// Chatter takes 0x20, the bit that the analog and counter quality enums use for OverRange
        /// or Rollover.
        /// </summary>
        [Description("Chatter filter")]
        Chatter         = 0x20,

        /// <summary>
        /// State takes 0x80, leaving 0x40 unnamed here, and is marked not browsable, so it stays
        /// out of the listed quality flags while sharing one value with them; for example Online |
        /// State is 0x81.
        /// </summary>
        [Browsable(false)]
        [Description("State")]
        State           = 0x80,
    }

    /// <summary>
    /// Binary output quality has five flags, 0x01 to 0x10: the four shared bits plus LocalForced.
    /// </summary>
    [Flags]
    [PropertyFeel("checkbox")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    public enum APObjDosQualities
    {
        [Description("On-line")]
        [PropertyValueDisplayedAs("On-line", "Off-line")]
        Online = 0x01,

        [Description("Restart")]
        Restart = 0x02,

        [Description("Communications lost")]
        CommLost = 0x04,

        [Description("Remote forced data")]
        RemoteForced = 0x08,

        [Description("Local forced data")]
        LocalForced = 0x10,
    }

    [Flags]
    [PropertyFeel("checkbox")]
    [PropertyLook(typeof(PropertyCheckboxLook))]
    public enum APObjPIQualities
    {
        [Description("On-line")]
        [PropertyValueDisplayedAs("On-line", "Off-line")]
        Online = 0x01,

        [Description("Restart")]
        Restart = 0x02,

        [Description("Communications lost")]
        CommLost = 0x04,

        [Description("Remote forced data")]
        RemoteForced = 0x08,

        [Description("Local forced data")]
        LocalForced = 0x10,

        /// <summary>
        /// Rollover at 0x20 is the counter-only flag; combined with Online it gives 0x21.
        /// </summary>
        [Description("Rollover")]
        Rollover = 0x20,

        [Description("Reference check")]
        ReferenceCheck = 0x40,
    }
}
