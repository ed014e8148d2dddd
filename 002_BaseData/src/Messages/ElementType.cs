namespace BaseData.Messages
{
    public enum ElementType
    {
        None,
        Constant,
        Data,
        Analog,
        Digital,
        Pulse,
        XAnalog,
        XDigital,
        XPulse,
        Points,
        Exception,
        Optional,
        NoSecurity,
        Block,
        Repeat,
        FillIn,
        OptionId, //A tag which is parsed, but not stored -  used to identity an OPTION entry in table
        Mcd, //Monitor Content Description
        XMcd, //Monitor Content Description - extended
        Link,
        DigitalOut,
        AnalogOut,
        PulseOut,
        DateTime,
        TimeDelay,
        DeadBand,
        Soe,
        XDeadBand,
        Unknown
    }
}
