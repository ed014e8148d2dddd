/*
 * Stand-in for the attributes of VisualHint's Smart PropertyGrid, a third-party property grid that
 * no package registry serves. It holds only what BaseData uses: the attributes that tell a grid how
 * to show, edit and check a value, and the look and validator types those attributes name.
 */
using System;
using System.Collections.Generic;

namespace VisualHint.SmartPropertyGrid
{
    /// <summary>
    /// Texts a grid shows in place of a value: one text per value in value order, or, with the
    /// paired form, value and text pairs where a null text leaves that value out.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class PropertyValueDisplayedAsAttribute : Attribute
    {
        private object[] displayedValues;

        public PropertyValueDisplayedAsAttribute(params string[] displayedValues)
        {
            this.displayedValues = displayedValues;
        }

        public PropertyValueDisplayedAsAttribute(bool paired, params object[] values)
        {
            if (!paired)
            {
                this.displayedValues = values;
                return;
            }

            List<object> texts = new List<object>();
            for (int index = 1; index < values.Length; index += 2)
            {
                if (values[index] != null)
                {
                    texts.Add(values[index]);
                }
            }
            this.displayedValues = texts.ToArray();
        }

        /// <summary>
        /// The texts shown, in order.
        /// </summary>
        public object[] DisplayedValues
        {
            get { return displayedValues; }
        }
    }

    /// <summary>
    /// Names the editing feel of a grid row ("checkbox", "editupdown").
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Class | AttributeTargets.Enum)]
    public sealed class PropertyFeelAttribute : Attribute
    {
        private string feel;

        public PropertyFeelAttribute(string feel)
        {
            this.feel = feel;
        }

        public string Feel
        {
            get { return feel; }
        }
    }

    /// <summary>
    /// Names the type that draws the value of a grid row.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Class | AttributeTargets.Enum)]
    public sealed class PropertyLookAttribute : Attribute
    {
        private Type look;

        public PropertyLookAttribute(Type look)
        {
            this.look = look;
        }

        public Type Look
        {
            get { return look; }
        }
    }

    /// <summary>
    /// The look that draws a value as check boxes, one per flag.
    /// </summary>
    public class PropertyCheckboxLook
    {
    }

    /// <summary>
    /// Names the validator of a grid row and the arguments it is built with.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class PropertyValidatorAttribute : Attribute
    {
        private Type validator;
        private int min;
        private int max;

        public PropertyValidatorAttribute(Type validator, int min, int max)
        {
            this.validator = validator;
            this.min = min;
            this.max = max;
        }

        public Type Validator
        {
            get { return validator; }
        }

        public int Min
        {
            get { return min; }
        }

        public int Max
        {
            get { return max; }
        }
    }

    /// <summary>
    /// The validator that accepts a value from a minimum to a maximum.
    /// </summary>
    public class PropertyValidatorMinMax
    {
    }
}
