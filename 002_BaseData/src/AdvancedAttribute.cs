/*
 * Defines a property-only attribute carrying one boolean flag, set when the attribute is applied
 * and read back through Advanced.
 */
using System;

namespace BaseData
{
    /// <summary>
    /// Class for dynamic browsable attribute.
    /// </summary>
    [AttributeUsageAttribute(AttributeTargets.Property)]
    public sealed class AdvancedAttribute : System.Attribute
    {
        /// <summary>
        /// Assigned only in the constructor, so each attribute instance keeps its flag unchanged.
        /// </summary>
        private bool advanced;

        public AdvancedAttribute(bool advanced)
        {
            this.advanced = advanced;
        }

        public bool Advanced
        {
            get { return advanced; }
        }
    }

}
