using System;

namespace BaseData.Iec101
{
    /// <summary>
    /// Data class attribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class ClassAttribute : Attribute
    {
        #region [Data Members]
        private ClassType classValue;
        #endregion

        #region [Constructor(s)]
        /// <summary>
        /// Initializes a new <see cref="ClassAttribute"/> class without type.
        /// </summary>
        public ClassAttribute()
        {
            classValue = ClassType.None;
        }

        /// <summary>
        /// Initializes a new <see cref="ClassAttribute"/> class.
        /// </summary>
        /// <param name="classValue"><see cref="ClassType"/> enumeration.</param>
        public ClassAttribute( ClassType classValue )
        {
            this.classValue = classValue;
        }
        #endregion

        #region [Public Properties]
        /// <summary>
        /// Gets the class value.
        /// </summary>
        public ClassType ClassValue
        {
            get { return classValue; }
        }
        #endregion
    }
}
