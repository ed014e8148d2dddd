/*
 * Holds the transport-layer control read from parsed position 5 of a TSMessage, with a copy
 * constructor behind Clone.
 */
using System;
using System.Xml.Serialization;
using BaseData;
using BaseData.Dnp;

namespace BaseData
{
    public class TransportLayer : System.ICloneable
    {
        private BaseData.Dnp.TPControl control;
        public BaseData.Dnp.TPControl Control
        {
            get {return control;}
            set {control = value;}
        }
        public TransportLayer()
        {
            Control = new BaseData.Dnp.TPControl();
        }
        /// <summary>
        /// Does not chain to the default constructor, so Control stays null when the message has
        /// five or fewer parsed elements; the copy constructor allows for this with a
        /// null-conditional clone.
        /// </summary>
        public TransportLayer(TSMessage msg)
        {
            if (msg == null)
                throw new System.ArgumentNullException("msg");

            if (msg.ParsedElements.Count > 5)
                Control = new BaseData.Dnp.TPControl((byte)(ulong)msg.ParsedElements[5].ParsedValue);
        }
        protected TransportLayer(TransportLayer obj)
        {
            if (obj == null)
                throw new System.ArgumentNullException("obj");

            Control = (BaseData.Dnp.TPControl)obj.Control?.Clone();
        }
        public object Clone()
        {
            return new TransportLayer(this);
        }
    }
}
