namespace BaseData
{
    /// <summary>
    /// Logical point type, the fifth component of a <see cref="DratedexObjectId"/>.
    /// </summary>
    public enum PointType : uint
    {
        Legacy_in = 0,
        Legacy_out = 1,
        Boolean = 2,
        Integer = 3,
        AnalogSet = 4,
        Float = 5,
        StateText = 6,
        /// <summary>
        /// The wildcard, <see cref="DratedexObjectId.Any"/>.
        /// </summary>
        Any = DratedexObjectId.Any,
    }

    /// <summary>
    /// Position of each component within a <see cref="DratedexObjectId"/>.
    /// </summary>
    public enum ObjectIdIndex
    {
        LineId = 0,
        RtuId = 1,
        GroupType = 2,
        GroupId = 3,
        PointType = 4,
        PointId = 5,
    }

    /// <summary>
    /// Kind of time held by a <see cref="DratedexTypeData"/> time stamp.
    /// </summary>
    public enum TimestampType
    {
        DateTime = 0,
    }

    /// <summary>
    /// Display format of a value; the same numbers as <see cref="Messages.ElementDisplay"/>.
    /// </summary>
    public enum DisplayFormat
    {
        Default = 0,
        Decimal = 1,
        Octal = 2,
        Hex = 3,
        Ascii = 4,
        Percent = 5,
        Bcd = 6,
        Digital = 7,
        Dig1 = 8,
        Dig2 = 9,
        NotUsed = 10,
        Binary = 11,
        None = 12,
        Tenths = 13,
        Positive = 14,
        VoltsMA = 15,
        Float = 16,
    }

    /// <summary>
    /// Kind of node a <see cref="TSProtocolNodeItem"/> stands for.
    /// </summary>
    public enum ProtocolNodeItemTypes
    {
        None = 0,
    }

    /// <summary>
    /// Change made to a <see cref="QueryCollection"/>.
    /// </summary>
    public enum QueryListAction
    {
        Add,
        Remove,
        Refresh,
    }

    /// <summary>
    /// Counters of <see cref="TSStatisticCollection"/>, one slot each.
    /// </summary>
    public enum StatisticItem
    {
        MessagesSent = 0,
        MessagesReceived = 1,
        Timeouts = 2,
        ParityErrors = 3,
        FrameErrors = 4,
        OverrunErrors = 5,
        SecurityErrors = 6,
        ProtocolErrors = 7,
        Disconnects = 8,
    }
}
