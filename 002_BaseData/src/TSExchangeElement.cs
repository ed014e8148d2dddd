/*
 * Describes one element of an exchange: its direction, element type and display format, a misc
 * word, a value word, and an optional link to another exchange by name. Misc and Value are the
 * XML-serialized forms of MiscTypeData and ValueTypeData; they convert through Int64 and truncate
 * to Int32 when read. IsComponentReferenced tests a bit of Misc, while IsComponentValue and
 * IsComponentPoint compare a one-based index against the component. Each of the three answers only
 * for its own set of element types. A single static ComponentVector is shared by all instances.
 */
using System;
using System.ComponentModel;

namespace BaseData
{
    [Serializable]
    [DefaultProperty("Type")]
    [System.Xml.Serialization.XmlType(TypeName = "ExchangeElement")]
    [TypeConverter(typeof(TSExchangeElementTypeConverter))]
    public class TSExchangeElement : ICloneable
    {
        Direction direction;
        ExchangeElementType exchangeElementType;
        DisplayFormat displayFormat;

        DratedexTypeData misc;
        DratedexTypeData data;
        DratedexObjectId objectId;
        UInt64 valueMask;
        UInt32 repeatCount;
        String link;        
        TSExchange linkExchange;

        // Reference to component data
        static TSComponentCollection componentVector;

        /// <summary>
        /// Defaults: a request-direction Constant shown in hex, with zero misc and value built with
        /// the same 32 argument the Misc and Value setters use, a fresh id and a repeat count of 1.
        /// ValueMask stays 0.
        /// </summary>
        public TSExchangeElement()
        {
            this.Direction = BaseData.Direction.Req;
            this.ExchangeElementType = BaseData.ExchangeElementType.Constant;
            this.DisplayFormat = BaseData.DisplayFormat.Hex;
            this.MiscTypeData = new DratedexTypeData(0L, 32);
            this.ValueTypeData = new DratedexTypeData(0L, 32);
            this.ObjectId = new DratedexObjectId();
            this.RepeatCount = 1;
            this.Link = null;
        }

        /// <summary>
        /// Does not chain to the default constructor, so it sets every field itself. misc and value
        /// are converted explicitly to long and rebuilt with the 32 argument, and the UInt32
        /// valueMask widens into the UInt64 field.
        /// </summary>
        public TSExchangeElement(Direction direction, ExchangeElementType type, DratedexTypeData misc, DratedexTypeData value, UInt32 valueMask, UInt32 repeatCount, DisplayFormat displayFormat)
        {
            this.Direction = direction;
            this.ExchangeElementType = type;
            this.DisplayFormat = displayFormat;
            this.MiscTypeData = new DratedexTypeData((long)misc, 32);
            this.ValueTypeData = new DratedexTypeData((long)value, 32);
            this.ObjectId = new DratedexObjectId();
            this.ValueMask = valueMask;
            this.RepeatCount = repeatCount;
            this.Link = null;
        }

        /// <summary>
        /// Starts from the defaults and then replaces the value and misc objects with ones built
        /// without the 32 argument. data is passed as UInt64 and misc as long.
        /// </summary>
        public TSExchangeElement(Direction direction, ExchangeElementType type, UInt64 data, UInt32 misc)
            : this()
        {
            this.Direction = direction;
            this.ExchangeElementType = type;
            this.ValueTypeData = new DratedexTypeData(data);
            this.MiscTypeData = new DratedexTypeData((long)misc);
        }

        /// <summary>
        /// Adds a repeat count and a display format on top of the four-argument constructor.
        /// </summary>
        public TSExchangeElement(Direction direction, ExchangeElementType type, UInt64 data, UInt32 misc, UInt32 repeatCount, DisplayFormat displayFormat) : this(direction, type, data, misc)
        {
            this.RepeatCount = repeatCount;
            this.DisplayFormat = displayFormat;
        }

        /// <summary>
        /// Clones the type data and the id, but shares LinkExchange with the source, so both copies
        /// point at the same exchange object.
        /// </summary>
        protected TSExchangeElement(TSExchangeElement obj)
        {
            if (obj == null)
                throw new ArgumentNullException("obj");

            this.Direction = obj.Direction;
            this.ExchangeElementType = obj.ExchangeElementType;
            this.DisplayFormat = obj.DisplayFormat;
            this.MiscTypeData = (DratedexTypeData)obj.MiscTypeData.Clone();
            this.ValueTypeData = (DratedexTypeData)obj.ValueTypeData.Clone();
            this.ObjectId = (DratedexObjectId)obj.ObjectId.Clone();
            this.valueMask = obj.valueMask;
            this.RepeatCount = obj.RepeatCount;
            this.Link = obj.Link;
            this.LinkExchange = obj.LinkExchange;
        }


        #region Properties

        [System.Xml.Serialization.XmlAttribute]
        public Direction Direction
        {
            get
            {
                return direction;
            }
            set
            {
                direction = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "Type")]
        public ExchangeElementType ExchangeElementType
        {
            get
            {
                return exchangeElementType;
            }
            set
            {
                exchangeElementType = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute]
        public DisplayFormat DisplayFormat
        {
            get
            {
                return displayFormat;
            }
            set
            {
                displayFormat = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public DratedexTypeData MiscTypeData                     
        {
            get
            {
                return this.misc;
            }
            set
            {
                this.misc = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute]
        public Int64 Misc
        {
            // The Int32 cast truncates: a stored 0xFFFFFFFF reads back as -1, and bits above the
            // low 32 are dropped.
            get
            {
                return (Int32)(Int64)MiscTypeData; 
            }
            set
            {
                MiscTypeData = new DratedexTypeData(value, 32);
            }
        }

        [System.Xml.Serialization.XmlAttribute]
        public UInt32 RepeatCount
        {
            get
            {
                return repeatCount;
            }
            set
            {
                repeatCount = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public DratedexTypeData ValueTypeData
        {
            get { return this.data; }
            set { this.data = value; }
        }

        [System.Xml.Serialization.XmlAttribute]
        public Int64 Value
        {
            get
            {
                // Truncates the same way as Misc: only the low 32 bits survive, read as a signed
                // value.
                return (Int32)(Int64)ValueTypeData;
            }
            set
            {
                ValueTypeData = new DratedexTypeData(value, 32);
            }
        }

        /// <summary>
        /// Not written to XML, so an element loaded by the XML serializer keeps the ValueMask of 0
        /// that the parameterless constructor leaves.
        /// </summary>
        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore]
        public UInt64 ValueMask { get { return valueMask; } set { valueMask = value; } }

        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public DratedexObjectId ObjectId
        {
            get
            {
                return this.objectId;
            }
            set
            {
                this.objectId = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute]
        public string Link
        {
            get
            {
                return link;
            }
            set
            {
                link = value;
            }
        }

        /// <summary>
        /// Not serialized. ExchangeCollection.ResolveLinkExchanges sets it from Link; that method
        /// runs on each Add, AddRange and Insert of that collection.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public TSExchange LinkExchange
        {
            get
            {
                return linkExchange;
            }
            set
            {
                linkExchange = value;
            }
        }

        /// <summary>
        /// Static, so assigning it replaces the collection seen by every element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public static TSComponentCollection ComponentVector 
        {
            get
            {
                return TSExchangeElement.componentVector;
            }
            set 
            {
                TSExchangeElement.componentVector = value;
            }
        }

        #endregion
    
        #region ICloneable Members

        public object Clone()
        {
            return new TSExchangeElement(this);
        }

        #endregion

        public bool IsLinked()
        {
            return Link != null && Link.Length > 0;
        }

        /// <summary>
        /// Only Constant, Optional, FillIn and OptionalId use Misc as a component mask: Misc 5
        /// (binary 101) marks components 0 and 2. The shift is on an int, whose shift count is
        /// taken modulo 32, so componentIndex is meaningful only from 0 to 31.
        /// </summary>
        public bool IsComponentReferenced(int componentIndex)
        {
            switch (this.ExchangeElementType)
            {
                case BaseData.ExchangeElementType.Constant:
                case BaseData.ExchangeElementType.Optional:
                case BaseData.ExchangeElementType.FillIn:
                case BaseData.ExchangeElementType.OptionalId:
                    {
                        return ((Misc & (1 << componentIndex)) != 0);
                    }
                default:
                    return false;
            }
        }

        /// <summary>
        /// valueIndex is one-based, and 0 means no value: valueIndex 3 matches componentIndex 2.
        /// </summary>
        public bool IsComponentValue(int valueIndex, int componentIndex)
        {
            if (valueIndex == 0)
            {
                return false;
            }

            switch (this.ExchangeElementType)
            {
                case BaseData.ExchangeElementType.Data:
                case BaseData.ExchangeElementType.DigitalCtl:
                case BaseData.ExchangeElementType.AnalogCtl:
                case BaseData.ExchangeElementType.PulseCtl:
                case BaseData.ExchangeElementType.DeadBand:
                    {
                        return (valueIndex - 1) == componentIndex;
                    }
                default:
                    {
                        return false;
                    }
            }
        }

        /// <summary>
        /// Uses the same one-based rule for point indexes. The three control types appear both here
        /// and in IsComponentValue, so a control element can match a component by value and by
        /// point.
        /// </summary>
        public bool IsComponentPoint(int pointIndex, int componentIndex)
        {
            if (pointIndex == 0)
            {
                return false;
            }

            switch (this.ExchangeElementType)
            {
                case BaseData.ExchangeElementType.XAnalog:
                case BaseData.ExchangeElementType.XDigital:
                case BaseData.ExchangeElementType.XPulse:
                case BaseData.ExchangeElementType.Exception:
                case BaseData.ExchangeElementType.XMcd:
                case BaseData.ExchangeElementType.DigitalCtl:
                case BaseData.ExchangeElementType.AnalogCtl:
                case BaseData.ExchangeElementType.PulseCtl:
                case BaseData.ExchangeElementType.XDeadBand:
                case BaseData.ExchangeElementType.Soe:

                    {
                        return (pointIndex - 1) == componentIndex;
                    }
                default:
                    {
                        return false;
                    }
            }
        }
    }
}
