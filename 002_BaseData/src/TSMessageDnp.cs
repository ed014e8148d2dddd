/*
 * Extends the TSMessage copy by splitting the generic parsed elements into DNP data-link,
 * transport and application layers.
 */
using System;
using System.Xml.Serialization;
using BaseData;
using BaseData.Dnp;
using BaseData.Messages;

namespace BaseData
{
    public class TSMessageDnp : TSMessage, System.ICloneable
    {
        private DataLinkLayer                 dataLink;
        private TransportLayer                transport;
        private ApplicationLayer              application;
        public DataLinkLayer DataLink
        {
            get {return dataLink;}
            set {dataLink = value;}
        }
        public TransportLayer Transport
        {
            get {return transport;}
            set {transport = value;}
        }
        public ApplicationLayer Application
        {
            get {return application;}
            set {application = value;}
        }
        public TSMessageDnp() : base()
        {
        }
        /// <summary>
        /// The base copy constructor copies the generic message first. The data-link layer is
        /// always created, the transport layer once there are five parsed elements and the
        /// application layer once there are six. With exactly five, Transport exists but its
        /// Control stays null because position 5 is missing.
        /// </summary>
        public TSMessageDnp(TSMessage msg) : base(msg)
        {
            if (msg == null)
                throw new System.ArgumentNullException("msg");

            DataLink            = new DataLinkLayer(msg);

            if (msg.ParsedElements.Count >= 5)
                Transport           = new TransportLayer(msg);

            if (msg.ParsedElements.Count >= 6)
                Application         = new ApplicationLayer(msg);
        }
        protected TSMessageDnp(TSMessageDnp obj) : base(obj)
        {
            if (obj == null)
                throw new System.ArgumentNullException("obj");

            DataLink            = (DataLinkLayer)obj.DataLink?.Clone();
            Transport           = (TransportLayer)obj.Transport?.Clone();
            Application         = (ApplicationLayer)obj.Application?.Clone();
        }
        /// <summary>
        /// Because the class restates ICloneable, calls through ICloneable reach this method. Calls
        /// through a TSMessage reference reach the base Clone and give a plain TSMessage.
        /// </summary>
        public object Clone()
        {
            return new TSMessageDnp(this);
        }
    }
}
