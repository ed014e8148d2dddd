/*
 * Type identification codes, written to XML as TypeIdent103, with Description text on every
 * member. The Class attribute, taking ClassType.Class1 from BaseData.Iec101, marks M_ members 1 to
 * 5, 8, 9, 23 and 26 to 31 and no C_ member.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using VisualHint.SmartPropertyGrid;
using System.ComponentModel;
using BaseData.Iec101;

namespace BaseData.Iec103
{
    [XmlType("TypeIdent103")]
    [Description("Type Identification")]
    public enum TypeIdentification
    {
        [Description("Not Defined")]
        M_Tid_0 = 0,

        [Class(ClassType.Class1)]
        [Description("Time-Tagged Message")]
        M_Tid_1 = 1,

        [Class(ClassType.Class1)]
        [Description("Time-Tagged Message with Relative Time")]
        M_Tid_2 = 2,

        [Class(ClassType.Class1)]
        [Description("Measurands I")]
        M_Tid_3 = 3,

        [Class(ClassType.Class1)]
        [Description("Time-Tagged Measurands with Relative Time")]
        M_Tid_4 = 4,

        [Class(ClassType.Class1)]
        [Description("Identification")]
        M_Tid_5 = 5,

        /// <summary>
        /// Like M_Tid_0, M_Tid_10 and M_Tid_11, this member has no Class attribute, so anything
        /// reading that attribute finds none here.
        /// </summary>
        [Description("Time Synchronization")]
        M_Tid_6 = 6,

        [Class(ClassType.Class1)]
        [Description("General Interrogation Termination")]
        M_Tid_8 = 8,

        [Class(ClassType.Class1)]
        [Description("Measurands II")]
        M_Tid_9 = 9,

        [Description("Generic Data")]
        M_Tid_10 = 10,

        [Description("Generic Identification")]
        M_Tid_11 = 11,

        [Class(ClassType.Class1)]
        [Description("List of Recorded Disturbances")]
        M_Tid_23 = 23,

        [Class(ClassType.Class1)]
        [Description("Ready for Transmission of Disturbance Data")]
        M_Tid_26 = 26,

        [Class(ClassType.Class1)]
        [Description("Ready for Transmission of a Channel")]
        M_Tid_27 = 27,

        [Class(ClassType.Class1)]
        [Description("Ready for Transmission of Tags")]
        M_Tid_28 = 28,

        [Class(ClassType.Class1)]
        [Description("Transmission of Tags")]
        M_Tid_29 = 29,

        [Class(ClassType.Class1)]
        [Description("Transmission of Disturbance Data")]
        M_Tid_30 = 30,

        [Class(ClassType.Class1)]
        [Description("End of Transmission")]
        M_Tid_31 = 31,


        /// <summary>
        /// C_Tid_0, C_Tid_6 and C_Tid_10 share the values 0, 6 and 10 with M_ members and compare
        /// equal to them. Each such pair has the same Description and no Class attribute, so a
        /// lookup from the raw value gives the same answer whichever name it resolves to. The
        /// values 7, 20, 21, 24 and 25 exist only as C_ members.
        /// </summary>
        [Description("Not Defined")]
        C_Tid_0 = 0,

        [Description("Time Synchronization")]
        C_Tid_6 = 6,

        [Description("General Interrogation")]
        C_Tid_7 = 7,

        [Description("Generic Data")]
        C_Tid_10 = 10,

        [Description("General Command")]
        C_Tid_20 = 20,

        [Description("Generic Command")]
        C_Tid_21 = 21,

        [Description("Order for Disturbance Data Transmission")]
        C_Tid_24 = 24,

        [Description("Acknowledgement for Disturbance Data Transmission")]
        C_Tid_25 = 25
    }
}
