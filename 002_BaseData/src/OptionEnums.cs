using System;

namespace BaseData
{
    /// <summary>
    /// Carrier option of the communications line (TSEntry.Carrier).
    /// </summary>
    public enum CarrierOption
    {
        Constant = 0,
        Switched = 1,
        SwitchedRtuOnly = 2,
        SwitchedRS485 = 3,
    }

    /// <summary>
    /// Cabling direction (TSEntry.Cable).
    /// </summary>
    public enum CableOption
    {
        AToRTU = 0,
        AToMaster = 1,
    }

    /// <summary>
    /// Which of the pre and post mark times is favored when both are given (TSEntry.MarkFavor).
    /// </summary>
    public enum MarkFavor
    {
        None = 0,
        PreMark = 1,
        PostMark = 2,
    }

    /// <summary>
    /// Engineering units of analog raw values (TSEntry.RawDisplayType).
    /// </summary>
    public enum AnalogEUType
    {
        Volts = 0,
    }

    /// <summary>
    /// What an event of TSEntry's event options triggers.
    /// </summary>
    [Flags]
    public enum EventOptions
    {
        None = 0,
    }

    /// <summary>
    /// Data controlled by a message component (TSComponent.Format).
    /// </summary>
    public enum ComponentFormat
    {
        Normal = 0,
    }

    /// <summary>
    /// Flags which control how a component's data is displayed (TSComponent.Inversion).
    /// </summary>
    [Flags]
    public enum ComponentInversions
    {
        None = 0,
    }

    /// <summary>
    /// Address of a component in relation to the prior component (TSComponent.Address).
    /// </summary>
    public enum ComponentAddress
    {
        None = 0,
    }

    /// <summary>
    /// Stop bits of a communications word (TSProtocolDefaults.StopBits).
    /// </summary>
    public enum StopBitsType
    {
        Zero = 0,
    }

    /// <summary>
    /// Parity of a communications word (TSProtocolDefaults.Parity).
    /// </summary>
    public enum ParityType
    {
        None = 0,
    }

    /// <summary>
    /// Server mode of a LAN protocol (TSProtocolDefaults.ServerMode).
    /// </summary>
    public enum ServerModes
    {
        None = 0,
    }

    /// <summary>
    /// Client connection mode of a LAN protocol (TSProtocolDefaults.ClientMode).
    /// </summary>
    public enum ClientModes
    {
        Stream = 0,
        SslStream = 1,
        Datagram = 2,
    }

    /// <summary>
    /// Raw format of analog and pulse values (TSProtocolDefaults.AnalogType, PulseType).
    /// </summary>
    public enum AnalogType
    {
        TwosCompliment = 0,
        Unsigned = 1,
    }

    /// <summary>
    /// Point value display headers (TSProtocolDefaults.PointHeaderMask).
    /// </summary>
    [Flags]
    public enum PointHeaders
    {
        None = 0,
    }

    /// <summary>
    /// Protocol flags (TSProtocolDefaults.ProtocolProperties).
    /// </summary>
    [Flags]
    public enum ProtocolDefaultProperties
    {
        None = 0,
    }
}
