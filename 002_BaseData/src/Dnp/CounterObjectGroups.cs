/*
 * Enumerates the variations of DNP3 object groups 20, 21, 22, 100, 101, 102, 110 to 113 and 120,
 * one enum per group. Each value is the variation byte on the wire, and each Description is the
 * caption shown for it.
 */
using System.ComponentModel;

namespace BaseData.Dnp
{
    /// <summary>
    /// Binary Counter Variations.
    /// </summary>
    public enum APObj20Var
    {
        /// <summary>
        /// Variation 0 in a read request asks the outstation to reply with its own default
        /// variation.
        /// </summary>
        [Description("Any")]
        Any = 0,
        /// <summary>
        /// The 32-bit and 16-bit forms differ in the width of the count on the wire.
        /// </summary>
        [Description("Binary Counter (32-bit)")]
        BinaryCounter32 = 1,
        [Description("Binary Counter (16-bit)")]
        BinaryCounter16 = 2,
        [Description("Delta Counter (32-bit)")]
        DeltaCounter32 = 3,
        [Description("Delta Counter (16-bit)")]
        DeltaCounter16 = 4,
        /// <summary>
        /// Without Flag variations leave out the leading quality octet, so a point takes 4 or 2
        /// bytes instead of 5 or 3.
        /// </summary>
        [Description("Binary Counter (32-bit) without Flag")]
        BinaryCounter32Noflag = 5,
        [Description("Binary Counter (16-bit) without Flag")]
        BinaryCounter16Noflag = 6,
        [Description("Delta Counter (32-bit) without Flag")]
        DeltaCounter32Noflag = 7,
        [Description("Delta Counter (16-bit) without Flag")]
        DeltaCounter16Noflag = 8,
    }

    /// <summary>
    /// Frozen Counter Variations.
    /// </summary>
    public enum APObj21Var
    {
        [Description("Any")]
        Any = 0,
        /// <summary>
        /// Frozen counters hold the count captured by the last freeze function, not the running
        /// count.
        /// </summary>
        [Description("Frozen Counter (32-bit)")]
        FrozenCounter32 = 1,
        [Description("Frozen Counter (16-bit)")]
        FrozenCounter16 = 2,
        [Description("Frozen Delta Counter (32-bit)")]
        FrozenDeltaCounter32 = 3,
        [Description("Frozen Delta Counter (16-bit)")]
        FrozenDeltaCounter16 = 4,
        /// <summary>
        /// The with Time of Freeze forms add the 48-bit time of the freeze after the count.
        /// </summary>
        [Description("Frozen Counter (32-bit) with Time of Freeze")]
        FrozenCounter32Time = 5,
        [Description("Frozen Counter (16-bit) with Time of Freeze")]
        FrozenCounter16Time = 6,
        [Description("Frozen Delta Counter (32-bit) with Time of Freeze")]
        FrozenDeltaCounter32Time = 7,
        [Description("Frozen Delta Counter (16-bit) with Time of Freeze")]
        FrozenDeltaCounter16Time = 8,
        /// <summary>
        /// As in group 20, Without Flag drops the quality octet.
        /// </summary>
        [Description("Frozen Counter (32-bit) without Flag")]
        FrozenCounter32Noflag = 9,
        [Description("Frozen Counter (16-bit) without Flag")]
        FrozenCounter16Noflag = 10,
        [Description("Frozen Delta Counter (32-bit) without Flag")]
        FrozenDeltaCounter32Noflag = 11,
        [Description("Frozen Delta Counter (16-bit) without Flag")]
        FrozenDeltaCounter16Noflag = 12,
    }

    /// <summary>
    /// Binary Counter Event Variations.
    /// </summary>
    public enum APObj22Var
    {
        /// <summary>
        /// Group 22 values are counter change events read from event buffers; variation 0 again
        /// means any.
        /// </summary>
        [Description("Any")]
        Any = 0,
        [Description("Counter Exception (32-bit) without Time")]
        CounterException32 = 1,
        [Description("Counter Exception (16-bit) without Time")]
        CounterException16 = 2,
        [Description("Delta Counter Exception (32-bit) without Time")]
        DeltaCounterException32 = 3,
        [Description("Delta Counter Exception (16-bit) without Time")]
        DeltaCounterException16 = 4,
        /// <summary>
        /// The with Time forms append the 48-bit time of the change.
        /// </summary>
        [Description("Counter Exception (32-bit) with Time")]
        CounterException32Time = 5,
        [Description("Counter Exception (16-bit) with Time")]
        CounterException16Time = 6,
        [Description("Delta Counter Exception (32-bit) with Time")]
        DeltaCounterException32Time = 7,
        [Description("Delta Counter Exception (16-bit) with Time")]
        DeltaCounterException16Time = 8,
    }

    public enum APObj100Var
    {
        [Description("Any")]
        Any = 0,
        [Description("Short Floating Point")]
        ShortFloat = 1,
        [Description("Long Floating Point")]
        LongFloat = 2,
        [Description("Extended Floating Point")]
        ExtendedFloat = 3,
    }

    public enum APObj101Var
    {
        [Description("Any")]
        Any = 0,
        [Description("Small Packed BCD")]
        SmallBcd = 1,
        [Description("Medium Packed BCD")]
        MediumBcd = 2,
        [Description("Large Packed BCD")]
        LargeBcd = 3,
    }

    /// <summary>
    /// Group 102 has a single 8-bit unsigned integer variation besides Any.
    /// </summary>
    public enum APObj102Var
    {
        [Description("Any")]
        Any = 0,
        [Description("Unsigned Integer (8-bit)")]
        UnsignedInteger8 = 1,
    }

    /// <summary>
    /// Octet String Variations; a variation above zero is the string length.
    /// </summary>
    public enum APObj110Var
    {
        [Description("Any")]
        Any = 0,
        /// <summary>
        /// OctetString equals a one-byte string; other lengths have no named member, so a cast of
        /// the length stands for them.
        /// </summary>
        [Description("Octet String")]
        OctetString = 1,
    }

    /// <summary>
    /// Octet String Event Variations; a variation above zero is the string length.
    /// </summary>
    public enum APObj111Var
    {
        [Description("Any")]
        Any = 0,
        [Description("Octet String Exception")]
        OctetStringException = 1,
    }

    /// <summary>
    /// Virtual Terminal Output Block Variations; a variation above zero is the block length.
    /// </summary>
    public enum APObj112Var
    {
        [Description("Any")]
        Any = 0,
        [Description("Virtual Terminal Output Block")]
        VirtualTerminalOutput = 1,
    }

    /// <summary>
    /// Virtual Terminal Event Variations; a variation above zero is the data length.
    /// </summary>
    public enum APObj113Var
    {
        [Description("Any")]
        Any = 0,
        [Description("Virtual Terminal Event Data")]
        VirtualTerminalEvent = 1,
    }

    /// <summary>
    /// Secure Authentication Variations.
    /// </summary>
    public enum APObj120Var
    {
        /// <summary>
        /// Group 120 has no variation 0, so None is hidden from browsing.
        /// </summary>
        [Browsable(false)]
        None = 0,
        /// <summary>
        /// Challenge and Reply form the per-message authentication exchange; Aggressive Mode
        /// Request sends the authentication in the same message as the request.
        /// </summary>
        [Description("Challenge")]
        Challenge = 1,
        [Description("Reply")]
        Reply = 2,
        [Description("Aggressive Mode Request")]
        AggressiveModeRequest = 3,
        /// <summary>
        /// A master sends Session Key Status Request, receives Session Key Status and then sends
        /// Session Key Change, in that order, to set session keys.
        /// </summary>
        [Description("Session Key Status Request")]
        SessionKeyStatusRequest = 4,
        [Description("Session Key Status")]
        SessionKeyStatus = 5,
        [Description("Session Key Change")]
        SessionKeyChange = 6,
        [Description("Error")]
        Error = 7,
        [Description("User Certificate")]
        UserCertificate = 8,
        /// <summary>
        /// The Message Authentication Code object is appended to aggressive mode requests.
        /// </summary>
        [Description("Message Authentication Code")]
        Mac = 9,
        [Description("User Status Change")]
        UserStatusChange = 10,
        /// <summary>
        /// Variations 11 to 15 carry out a remote update key change in request, reply, change,
        /// signature and confirmation steps.
        /// </summary>
        [Description("Update Key Change Request")]
        UpdateKeyChangeRequest = 11,
        [Description("Update Key Change Reply")]
        UpdateKeyChangeReply = 12,
        [Description("Update Key Change")]
        UpdateKeyChange = 13,
        [Description("Update Key Change Signature")]
        UpdateKeyChangeSignature = 14,
        [Description("Update Key Change Confirmation")]
        UpdateKeyChangeConfirmation = 15,
    }
}
