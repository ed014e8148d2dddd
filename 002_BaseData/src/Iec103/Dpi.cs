/*
 * Double point states with the same numbering as Dco, but written to XML as Dpi103.
 */
using System.Xml.Serialization;
using VisualHint.SmartPropertyGrid;
using System.ComponentModel;

namespace BaseData.Iec103
{
    [XmlType(TypeName="Dpi103")]
    [Description("Double Point Information")]
    public enum Dpi
    {
        /// <summary>
        /// Browsable(false) keeps 0 and 3 out of the grid's choices, though a variable can still
        /// hold them.
        /// </summary>
        [Description("Not Used")]        
        [Browsable(false)]
        Intermediate = 0,

        [Description("Off")]
        Off = 1,

        [Description("On")]
        On = 2,

        [Description("Not Used")]
        [Browsable(false)]
        Indeterminate = 3
    }
}
