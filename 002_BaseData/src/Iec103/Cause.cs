/*
 * Cause-of-transmission codes, shown in the property grid through each member's Description text
 * and written to XML under the type name Cause103. The M_ and C_ members share one int range, so
 * C_Cot8, C_Cot9, C_Cot20, C_Cot31, C_Cot40 and C_Cot42 hold the same values as their M_
 * counterparts and compare equal to them.
 */
using System.Xml.Serialization;
using VisualHint.SmartPropertyGrid;
using System.ComponentModel;

namespace BaseData.Iec103
{
    [XmlType(TypeName="Cause103")]
    public enum Cause
    {
        [Description("Not Defined")]
        M_Cot0 = 0,

        [Description("Spontaneous")]
        M_Cot1 = 1,

        [Description("Cyclic")]
        M_Cot2 = 2,

        [Description("Reset Frame Count Bit (FCB)")]
        M_Cot3 = 3,

        [Description("Reset Communications Unit (CU)")]
        M_Cot4 = 4,

        [Description("Start/Restart")]
        M_Cot5 = 5,

        [Description("Power On")]
        M_Cot6 = 6,

        [Description("Test Mode")]
        M_Cot7 = 7,

        [Description("Time Synchronization")]
        M_Cot8 = 8,

        [Description("General Interrogation")]
        M_Cot9 = 9,

        [Description("Termination of General Interrogation")]
        M_Cot10 = 10,

        [Description("Local Operation")]
        M_Cot11 = 11,

        [Description("Remote Operation")]
        M_Cot12 = 12,

        [Description("Positive Ack of Command")]
        M_Cot20 = 20,

        [Description("Negative Ack of Command")]
        M_Cot21 = 21,

        [Description("Transmission of Disturbance Data")]
        M_Cot31 = 31,

        [Description("Positive Ack of Generic Write Command")]
        M_Cot40 = 40,

        [Description("Negative Ack of Generic Write Command")]
        M_Cot41 = 41,

        [Description("Valid Data Response to Generic Read Command")]
        M_Cot42 = 42,

        [Description("Invalid Data Response to Generic Read Command")]
        M_Cot43 = 43,

        [Description("Generic Write Confirmation")]
        M_Cot44 = 44,


        /// <summary>
        /// From here each C_ member repeats an M_ value. For 8 and 31 the texts match, but for 9,
        /// 20, 40 and 42 they differ, so a description looked up from a raw value such as 20 may
        /// return either text. A switch also cannot list both M_Cot20 and C_Cot20 as cases.
        /// </summary>
        [Description("Time Synchronization")]
        C_Cot8 = 8,

        [Description("Initiation of General Interrogation")]
        C_Cot9 = 9,

        [Description("General Command")]
        C_Cot20 = 20,

        [Description("Transmission of Disturbance Data")]
        C_Cot31 = 31,

        [Description("Generic Write Command")]
        C_Cot40 = 40,

        [Description("Generic Read Command")]
        C_Cot42 = 42
    }
}
