/*
 * Icon choices numbered implicitly from 0 to 17 in declaration order, so inserting a member shifts
 * every later value.
 */
namespace BaseData.Messages
{
    public enum MessageIcon
    {
        Default,
        Scan,
        Analog,
        Digital,
        Pulse,
        AnalogCtl,
        DigitalCtl,
        PulseCtl,
        Clock,
        SoeLog,
        DigitalCtlSbo,
        AnalogCtlSbo,
        File,
        AccFreeze,
        AccFreezeReset,
        DigitalCtlOperate,
        SetPointCtlOperate,
        RaiseLower,
    }
}
