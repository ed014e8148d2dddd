using System;

namespace BaseData.Iec101
{
    /// <summary>
    /// Attribute that represents the link mode (balanced, unbalanced or both) a value applies to.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class ModeAttribute : Attribute
    {
        #region Data Members ([Data Members])
        private ModeType mode;
        #endregion

        #region Constructors ([Constructor()])
        /// <summary>
        /// Initializes a new <see cref="ModeAttribute"/> class for both modes.
        /// </summary>
        public ModeAttribute()
        {
            mode = ModeType.Both;
        }

        /// <summary>
        /// Initializes a new <see cref="ModeAttribute"/> class.
        /// </summary>
        /// <param name="mode"><see cref="ModeType"/> enumeration.</param>
        public ModeAttribute(ModeType mode)
        {
            this.mode = mode;
        }
        #endregion

        #region Public Properties ([Public Properties])
        /// <summary>
        /// Gets Mode.
        /// </summary>
        public ModeType Mode
        {
            get { return mode; }
        }
        #endregion
    }
}
