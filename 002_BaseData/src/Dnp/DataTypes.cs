/*
 * Defines enums used as lookup codes for DNP settings: value data types, the class each object
 * group belongs to, relay command codes and relay kinds, and the HMAC and key-wrap choices. Most
 * members carry a Description attribute with readable text, and Browsable(false) marks members
 * that are not meant to be offered when values are listed. GroupClass is the argument type of the
 * GroupClass attribute placed on APObjectType members.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace BaseData.Dnp
{
    // Data types section
    /// <summary>
    /// DNP Data Types
    /// </summary>
    [Description("DNP Data Types")]
    public enum DataType
    {
        /// <summary>
        /// Zero is the non-browsable default, so an unset DataType field reads as None.
        /// </summary>
        [Browsable(false)]
        None = 0,

        [Description("Visible String")]
        VisibleString = 1,

        [Description("Unsigned Integer")]
        UnsignedInteger = 2,

        [Description("Signed Integer")]
        SignedInteger = 3,

        [Description("Floating Point")]
        FloatingPoint = 4,

        [Browsable(false)]
        [Description("Octet String")]
        OctetString = 5,

        [Description("Bit String")]
        BitString = 6,

        [Browsable(false)]
        [Description("DNP3 Time")]
        Time = 7,

        [Browsable(false)]
        [Description("Unicode String")]
        UnicodeString = 8,

        /// <summary>
        /// Values jump from 8 to 254, so the two list types sit at 254 and 255 and every number
        /// from 9 to 253 casts to an unnamed value.
        /// </summary>
        [Description("List of UINT8 - BSTR8 Pairs")]
        U8BS8List = 254,

        [Browsable(false)]
        [Description("Extended List of UINT8 - BSTR8 Pairs")]
        U8BS8ExtList = 255,
    }

    // Object Types section
    public enum GroupClass
    {
        /// <summary>
        /// Any appears in APObjectType only on Registration, and Attrib only on DeviceAttribute.
        /// </summary>
        Attrib = 0x0,
        Static = 0x1,
        Event = 0x2,
        Info = 0x3,
        Command = 0x4,
        Any = 0x5
    }

    [Description("Breaker Relay / Transformer Tap Command")]
    public enum APRelayBreaker
    {
        [Description("Close")]
        Close = 65,

        [Description("Trip")]
        Trip = 129,
    }

    [Description("Latching Relay Command")]
    public enum APRelayLatch
    {
        [Description("Latch On")]
        LatchOn = 3,

        [Description("Latch Off")]
        LatchOff = 4,
    }

    public enum APRelayType
    {
        [Description("Breaker Relay / Transformer Tap")]
        Breaker = 0,

        [Description("Latching Relay")]
        Latching = 1,

        [Description("Momentary Relay")]
        Momentary = 2,

        [Description("Other")]
        Echo = 3,

        /// <summary>
        /// None comes after the visible kinds at 4 rather than at zero, so default(APRelayType) is
        /// Breaker, not None.
        /// </summary>
        [Browsable(false)]
        None = 4,
    }

    public enum HMacAlgorithm
    {
        [Description("Not used")]
        None = 0,

        [Description("HMAC SHA-1 (serial)")]
        HMacSha1Serial = 1,

        [Description("HMAC SHA-1 (networked)")]
        HMacSha1Net = 2,

        [Description("HMAC SHA-256 (serial)")]
        HMacSha256Serial = 3,

        [Description("HMAC SHA-256 (networked)")]
        HMacSha256Net = 4,
    }

    public enum KeyWrapAlgorithm
    {
        [Description("Not used")]
        None = 0,

        [Description("AES-128")]
        Aes128 = 1,

        [Description("AES-64")]
        Aes64 = 2,
    }
}
