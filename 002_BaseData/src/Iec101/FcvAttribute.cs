using System;

namespace BaseData.Iec101
{
    /// <summary>
    /// Attribute that sets the Frame Count Valid (FCV) bit.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class FcvAttribute : Attribute
    {
        #region [Data Members]
        private bool fcv;
        #endregion

        #region [Constructor(s)]
        /// <summary>
        /// Initializes a new <see cref="FcvAttribute"/> class.
        /// </summary>
        /// <param name="fcv">true to set the FCV bit; otherwise false.</param>
        public FcvAttribute( bool fcv )
        {
            this.fcv = fcv;
        }
        #endregion

        #region [Public Properties]
        /// <summary>
        /// Gets Fcv.
        /// </summary>
        public bool Fcv
        {
            get { return fcv; }
        }
        #endregion
    }
}
