/*
 * Records one port's name together with three independent flags marking its Dratedex, Dratedex
 * PCMCIA and Dratedex USB status, all fixed at construction and changeable later through plain
 * read-write properties.
 */
#region using directives


#endregion

namespace MelviFen
{
    class PortInfo
    {
        #region Private Fields

        private string portName;
        /// <summary>
        /// The three flags are not tied to one another, so any combination, including all true or
        /// all false, can be stored.
        /// </summary>
        private bool dratedexPort;
        private bool dratedexPcmciaPort;
        private bool dratedexUsbPort;

        #endregion

        #region Public Properties

        public string PortName
        {
            get { return portName; }
            set { portName = value; }
        }
        public bool DratedexPort
        {
            get { return dratedexPort; }
            set { dratedexPort = value; }
        }
        public bool DratedexPcmciaPort
        {
            get { return dratedexPcmciaPort; }
            set { dratedexPcmciaPort = value; }
        }
        public bool DratedexUsbPort
        {
            get { return dratedexUsbPort; }
            set { dratedexUsbPort = value; }
        }

        #endregion

        #region Public Constructors

        /// <summary>
        /// The values go through the property setters, so any logic later added to a setter also
        /// runs here.
        /// </summary>
        public PortInfo(string portName, bool dratedexPort, bool dratedexPcmciaPort, bool dratedexUsbPort)
        {
            PortName = portName;
            DratedexPort = dratedexPort;
            DratedexPcmciaPort = dratedexPcmciaPort;
            DratedexUsbPort = dratedexUsbPort;
        }

        #endregion
    }
}
