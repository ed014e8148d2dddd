/*
 * Describes a named force-error setting with an unsigned value, both stored as XML attributes
 * under the type name ForceError, along with a plain list type that holds several of them.
 */
using System;
using System.Drawing.Design;
using System.Xml.Serialization;

namespace BaseData
{
    /// <summary>
    /// TDMAPortLib.TSForceError.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "ForceError")]
    public class TSForceError
    {
        private string name;
        private uint forceErrorValue;

        [XmlAttribute]
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        /// <summary>
        /// Written to XML as the attribute "Value", not under the property name.
        /// </summary>
        [XmlAttribute(AttributeName = "Value")]
        public uint ForceErrorValue
        {
            get
            {
                return this.forceErrorValue;
            }
            set
            {
                this.forceErrorValue = value;
            }
        }
    }

    [Serializable]
    public class TSForceErrorCollection : ListCollection<TSForceError>
    {
    }
}
