/*
 * Lists the DNP3 application layer function codes, each value being the function byte on the wire,
 * with Description captions for display.
 */
using System.ComponentModel;

namespace BaseData.Dnp
{
    /// <summary>
    /// DNP3 application layer function codes, as carried in the function byte.
    /// </summary>
    public enum APFunction
    {
        /// <summary>
        /// Values must stay equal to the wire bytes; renumbering one misreads every message that
        /// uses it.
        /// </summary>
        [Description("Confirm")]
        Confirm = 0x00,
        [Description("Read")]
        Read = 0x01,
        [Description("Write")]
        Write = 0x02,
        [Description("Select")]
        Select = 0x03,
        /// <summary>
        /// Operate follows a Select of the same points in the select-before-operate sequence;
        /// DirectOperate does both in one request.
        /// </summary>
        [Description("Operate")]
        Operate = 0x04,
        [Description("Direct Operate")]
        DirectOperate = 0x05,
        /// <summary>
        /// The No Ack variants ask the outstation to send no response.
        /// </summary>
        [Description("Direct Operate No Ack")]
        DirectOperateNoAck = 0x06,
        [Description("Immediate Freeze")]
        ImmediateFreeze = 0x07,
        [Description("Immediate Freeze No Ack")]
        ImmediateFreezeNoAck = 0x08,
        [Description("Freeze and Clear")]
        FreezeClear = 0x09,
        [Description("Freeze and Clear No Ack")]
        FreezeClearNoAck = 0x0A,
        /// <summary>
        /// Freeze at Time carries the time and interval at which counters are to be frozen.
        /// </summary>
        [Description("Freeze at Time")]
        FreezeAtTime = 0x0B,
        [Description("Freeze at Time No Ack")]
        FreezeAtTimeNoAck = 0x0C,
        [Description("Cold Restart")]
        ColdRestart = 0x0D,
        [Description("Warm Restart")]
        WarmRestart = 0x0E,
        [Description("Initialize Data")]
        InitializeData = 0x0F,
        [Description("Initialize Application")]
        InitializeApplication = 0x10,
        [Description("Start Application")]
        StartApplication = 0x11,
        [Description("Stop Application")]
        StopApplication = 0x12,
        [Description("Save Configuration")]
        SaveConfiguration = 0x13,
        /// <summary>
        /// Enable and Disable Unsolicited name the event classes whose unsolicited reporting is
        /// turned on or off.
        /// </summary>
        [Description("Enable Unsolicited")]
        EnableUnsolicited = 0x14,
        [Description("Disable Unsolicited")]
        DisableUnsolicited = 0x15,
        /// <summary>
        /// Assign Class moves points into event classes.
        /// </summary>
        [Description("Assign Class")]
        AssignClass = 0x16,
        /// <summary>
        /// Delay Measurement lets the master time the link before it writes the time.
        /// </summary>
        [Description("Delay Measurement")]
        DelayMeasurement = 0x17,
        [Description("Record Current Time")]
        RecordCurrentTime = 0x18,
        [Description("Open File")]
        OpenFile = 0x19,
        [Description("Close File")]
        CloseFile = 0x1A,
        [Description("Delete File")]
        DeleteFile = 0x1B,
        [Description("Get File Information")]
        GetFileInfo = 0x1C,
        [Description("Authenticate File")]
        AuthenticateFile = 0x1D,
        [Description("Abort File")]
        AbortFile = 0x1E,
        [Description("Activate Configuration")]
        ActivateConfig = 0x1F,
        [Description("Authentication Request")]
        AuthenticateRequest = 0x20,
        [Description("Authentication Request No Ack")]
        AuthenticateRequestNoAck = 0x21,
        /// <summary>
        /// Codes from 0x81 upward are responses from an outstation; 0x82 is sent without a request.
        /// </summary>
        [Description("Response")]
        Response = 0x81,
        [Description("Unsolicited Response")]
        UnsolicitedResponse = 0x82,
        [Description("Authentication Response")]
        AuthenticateResponse = 0x83,
        /// <summary>
        /// No function; 0xFF is no DNP3 function code.
        /// </summary>
        [Browsable(false)]
        None = 0xFF,
    }
}
