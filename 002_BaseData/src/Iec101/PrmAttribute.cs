using System;

namespace BaseData.Iec101
{
    /// <summary>
    /// Master or Slave unit position attribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class PrmAttribute : Attribute
    {
        #region [Data Members]
        private bool prm;
        #endregion

        #region [Constructor(s)]
        /// <summary>
        /// Initializes a new <see cref="PrmAttribute"/> class.
        /// </summary>
        /// <param name="prm">true to enable; otherwise false.</param>
        public PrmAttribute( bool prm )
        {
            this.prm = prm;
        }
        #endregion

        #region [Public Properties]
        /// <summary>
        /// Gets Prm.
        /// </summary>
        public bool Prm
        {
            get { return prm; }
        }
        #endregion
    }
}
