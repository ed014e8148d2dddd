#region using directives

using System;
using System.IO.Ports;

#endregion

namespace MelviFen
{
    /// <summary>
    /// Provides data for a serial port error event.
    /// </summary>
    public class SerialErrorReceivedEventArgs : EventArgs
    {
        #region Private Fields

        private SerialError errorType;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets an event type enumeration.
        /// </summary>
        public SerialError EventType
        {
            get
            {
                return errorType;
            }
        }

        #endregion

        #region Internal Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SerialErrorReceivedEventArgs"/> class.
        /// </summary>
        /// <param name="eventCode">The error type.</param>
        internal SerialErrorReceivedEventArgs(SerialError eventCode)
        {
            errorType = eventCode;
        }

        #endregion
    }
}
