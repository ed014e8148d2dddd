/*
 * Measurand quality bits, edited as checkboxes in the property grid; bits combine, so OV and ER
 * together make 3.
 */
using System.Xml.Serialization;
using VisualHint.SmartPropertyGrid;
using System.ComponentModel;
using System;

namespace BaseData.Iec103
{
    [PropertyFeel("checkbox")]
    [PropertyLook(typeof (PropertyCheckboxLook))]
    [Flags]
    [Description("Quality")]
    public enum MeaQualities
    {
        [PropertyValueDisplayedAs("No Overflow", "Overflow")]
        OV= 1,                             
      
        [Description("Invalid")]
        [PropertyValueDisplayedAs("Valid", "Invalid")]
        ER = 2,                     
      
        /// <summary>
        /// Res is hidden from the grid. No member names zero, so a value with no bits set prints as
        /// 0.
        /// </summary>
        [Description("Reserved")]
        [Browsable(false)]
        Res = 4
    }
}
