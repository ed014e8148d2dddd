/*
 * Holds the data-link header fields of a message: control, length, destination address and source
 * address, read from parsed positions 1 through 4 of a TSMessage, with a copy constructor behind
 * Clone.
 */
using System;
using System.Xml.Serialization;

namespace BaseData
{
    public class DataLinkLayer : System.ICloneable
    {
        private uint                    length;
        private IecDLControl            control;
        private uint                    destinationAddress;
        private uint                    sourceAddress;

        public uint Length
        {
            get {return length;}
            set {length = value;}
        }
        public IecDLControl Control
        {
            get {return control;}
            set {control = value;}
        }
        public uint DestinationAddress
        {
            get {return destinationAddress;}
            set {destinationAddress = value;}
        }
        public uint SourceAddress
        {
            get {return sourceAddress;}
            set {sourceAddress = value;}
        }
        public DataLinkLayer()
        {
            Control             = new IecDLControl();
        }
        /// <summary>
        /// Does not chain to the default constructor, so Control stays null when the message has
        /// two or fewer parsed elements. Each other field keeps zero when its position is absent.
        /// </summary>
        public DataLinkLayer(TSMessage msg)
        {
            if (msg == null)
                throw new ArgumentNullException("msg");

            if (msg.ParsedElements.Count > 1)
                Control             = new IecDLControl((byte)(ulong)msg.ParsedElements[1].ParsedValue);

            if (msg.ParsedElements.Count > 2)
                Length              = (uint)(ulong)msg.ParsedElements[2].ParsedValue;

            if (msg.ParsedElements.Count > 3)
                DestinationAddress  = (uint)(ulong)msg.ParsedElements[3].ParsedValue;

            if (msg.ParsedElements.Count > 4)
                SourceAddress       = (uint)(ulong)msg.ParsedElements[4].ParsedValue;
        }
        protected DataLinkLayer(DataLinkLayer obj)
        {
            if (obj == null)
                throw new ArgumentNullException("obj");

            Length              = obj.Length;
            // The null-conditional copy covers a Control left null by the message constructor.
            Control             = (IecDLControl)obj.Control?.Clone();
            DestinationAddress  = obj.DestinationAddress;
            SourceAddress       = obj.SourceAddress;
        }
        public object Clone()
        {
            return new DataLinkLayer(this);
        }
    }
}
