using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Xml.Serialization;
using BaseData.Messages;

namespace BaseData
{
    /// <summary>
    /// Port Options for a protocol simulation.
    /// </summary>
	[Serializable()]
	public class PortOptions : ICloneable
	{
		#region Data Members

		private string portA;
		private string portB;
        private bool dratedexDevicesOnly;

        #endregion

        #region Public Properties

		/// <summary>
		/// Gets/Sets Channel A Port of selected protocol simulator.
		/// </summary>
        [Category("Port Options"), Description("Select Channel A Communications Port"), XmlAttribute(), DisplayName("Port A")]
        public string PortA
		{
            get { return portA; }
            set { portA = value; }
		}

		/// <summary>
		/// Gets/Sets Channel B Port of selected protocol simulator.
		/// </summary>
        [Category("Port Options"), DisplayName("Port B"), Description("Select Channel B Communications Port"), XmlAttribute()]
        public string PortB
		{
            get { return portB; }
            set { portB = value; }
		}

        /// <summary>
        /// Gets/Sets if only DRATEDEX ports are displayed.
        /// </summary>
        [DisplayName("Show DRATEDEX Ports Only"), Description("Allow only the selection of DRATEDEX ports."), XmlAttribute(), Category("Port Options")]
        public bool DratedexDevicesOnly
        {
            get { return dratedexDevicesOnly; }
            set { dratedexDevicesOnly = value; }
        }
		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new <see cref="PortOptions"/> class.
		/// </summary>
		public PortOptions()
		{
		}

		/// <summary>
		/// Copy constructor for <see cref="PortOptions"/> class.
		/// </summary>
        /// <param name="obj"><see cref="PortOptions"/> to copy.</param>
		protected PortOptions(PortOptions obj)
		{
			if(obj == null)
				throw new ArgumentNullException("obj");

			this.portA = obj.PortA;
            this.portB = obj.PortB;
            this.dratedexDevicesOnly = obj.DratedexDevicesOnly;
		}

		/// <summary>
		/// Creates a new instance of type <see cref="PortOptions"/>.
		/// </summary>
		/// <returns>A <see cref="PortOptions"/> type of object.</returns>
		public object Clone()
		{
            return new PortOptions(this);
		}

		#endregion
	}
}
