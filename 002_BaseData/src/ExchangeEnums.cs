namespace BaseData
{
    /// <summary>
    /// Direction of an exchange element: request to the RTU or its response.
    /// </summary>
    public enum Direction
    {
        Req = 0,
        Rsp = 1,
    }

    /// <summary>
    /// Kind of an exchange element.
    /// </summary>
    public enum ExchangeElementType
    {
        Constant = 0,
        Optional = 1,
        FillIn = 2,
        OptionalId = 3,
        Data = 4,
        Analog = 5,
        Digital = 6,
        Pulse = 7,
        XAnalog = 8,
        XDigital = 9,
        XPulse = 10,
        Points = 11,
        Exception = 12,
        Mcd = 13,
        XMcd = 14,
        Soe = 15,
        Block = 16,
        Repeat = 17,
        Link = 18,
        DigitalCtl = 19,
        AnalogCtl = 20,
        PulseCtl = 21,
        DeadBand = 22,
        XDeadBand = 23,
    }

    /// <summary>
    /// Control performed by an exchange.
    /// </summary>
    public enum ExchangeControls
    {
        None = 0,
    }

    /// <summary>
    /// Icon shown for an exchange.
    /// </summary>
    public enum ExchangeIcon
    {
        Default = 0,
    }
}
