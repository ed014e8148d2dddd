/*
 * Holds one raw wire value of a message with its line status and a link to the parsed element it
 * belongs to. XML serialization writes all four members as attributes of a RawElement element, and
 * Clone copies them field by field.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using BaseData.Messages;

namespace BaseData
{
    [Serializable()]
    [XmlType(TypeName="RawElement")]
    public class MessageRawElement : System.ICloneable
    {
        private ulong                   rawValue;
        private LineStatus              status;

        /// <summary>
        /// In TSMessage, ReferenceIndex is the position of a parsed element and a nonzero
        /// ReferenceCount marks the link as live; AppendRaw and AppendParsed rewrite both fields.
        /// </summary>
        private int                     referenceIndex;
        private int                     referenceCount;

        [XmlAttribute()]
        public ulong RawValue
        {
            get { return rawValue; }
            set { rawValue = value; }
        }
        [XmlAttribute()]
        [DefaultValue(LineStatus.None)]
        public LineStatus Status
        {
            get { return status; }
            set { status = value; }
        }
        [XmlAttribute()]
        public int ReferenceIndex
        {
            get { return referenceIndex; }
            set { referenceIndex = value; }
        }
        [XmlAttribute()]
        public int ReferenceCount
        {
            get { return referenceCount; }
            set { referenceCount = value; }
        }
        public MessageRawElement()
        {
        }
        public MessageRawElement(ulong value, LineStatus status, int referenceIndex, int referenceCount) :
            this()
        {
            RawValue        = value;
            Status          = status;
            ReferenceIndex  = referenceIndex;
            ReferenceCount  = referenceCount;
        }
        protected MessageRawElement(MessageRawElement obj)
        {
            if (obj == null)
                throw new System.ArgumentNullException("obj");

            RawValue        = obj.RawValue;
            Status          = obj.Status;
            ReferenceIndex  = obj.ReferenceIndex;
            ReferenceCount  = obj.ReferenceCount;
        }
        public object Clone()
        {
            return new MessageRawElement(this);
        }
    }
}
