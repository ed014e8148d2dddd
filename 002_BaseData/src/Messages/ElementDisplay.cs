/*
 * Display formats for a message element, numbered explicitly from 0 to 16.
 */
using System;
using VisualHint.SmartPropertyGrid;

namespace BaseData.Messages
{
    public enum ElementDisplay
    {
        Default = 0,

        Decimal = 1,
        
        Octal = 2,

        Hex = 3,

        Ascii = 4,
        
        Percent = 5,
        
        Bcd = 6,

        Digital = 7,

        Digital1 = 8, 

        Digital2 = 9,

        Reserved = 10,

        Binary = 11,
        
        /// <summary>
        /// None is 12, not 0, so a default or unset value reads as Default rather than None.
        /// </summary>
        None = 12,

        Tenths = 13,

        Positive = 14,

        VoltsMA = 15,

        Float = 16,
    }
}
