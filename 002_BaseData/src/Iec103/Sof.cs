/*
 * Fault status bits shown as checkboxes. TP, TM, Test and OtherEV take 1, 2, 4 and 8, so all four
 * together make 15, and no member names zero.
 */
using System.Xml.Serialization;
using VisualHint.SmartPropertyGrid;
using System.ComponentModel;
using System;

namespace BaseData.Iec103
{
    [PropertyLook(typeof (PropertyCheckboxLook))]
    [PropertyFeel("checkbox")]
    [Flags]
    [Description("Status of Fault")]
    public enum Sof
    {
        [Description("Recorded Fault With Trip")]
        TP = 1,

        [Description("Currently being Transmitting")]
        TM = 2,

        [Description("Test Mode")]
        Test = 4,

        [Description("Initiated by Other events")]
        OtherEV = 8
    }
}
