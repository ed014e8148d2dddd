/*
 * Abstract root of the data item types. XmlInclude lets XmlSerializer recognize the four listed
 * subclasses wherever a BaseDataItem is declared, and Item is kept out of XML.
 */
using System;
namespace BaseData
{
    /// <summary>
    /// Common interface for all data.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlInclude(typeof(ValueObject))]
    [System.Xml.Serialization.XmlInclude(typeof(DigitalData))]
    [System.Xml.Serialization.XmlInclude(typeof(McdData))]
    [System.Xml.Serialization.XmlInclude(typeof(ByteVector))]
    public abstract class BaseDataItem : IDataItem
    {
        [System.Xml.Serialization.XmlIgnore()]
        public abstract object Item { get; set; }
        
    }
}
