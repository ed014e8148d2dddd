/*
 * Converts objects of T to and from one comma-separated line of text, reading T's public
 * properties by reflection. ConvertTo writes one "name:value" entry for each browsable enum or
 * value-type property that has a display name. ConvertFrom splits the text on commas and finds
 * each property's entry by that same name prefix, so both directions depend on Attributes giving
 * the same names. Properties of reference types, strings included, are never written or read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace BaseData
{
    internal class ClassTypeConverter<T> : StringConverter
        where T : new()
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Only a T being turned into a string takes the custom path; every other pair goes to
            // StringConverter.
            if (destinationType == typeof(string) && value is T)
            {
                StringBuilder strVal = new StringBuilder();
                if (value == null)
                {
                    return strVal.ToString();
                }
                T obj = (T)value;
                if (obj == null)
                {
                    return strVal.ToString();
                }
                // GetProperties returns properties in no fixed order, so entry order can vary;
                // ConvertFrom finds entries by name, not by position, so the order does not
                // matter.
                foreach (PropertyInfo pi in typeof(T).GetProperties())
                {
                    if (Attributes.PropertyBrowsable(typeof(T), pi.Name))
                    {
                        // Enums are written as their description text, not their number; a
                        // property shown as "Mode" whose value has the description "Auto" becomes
                        // "Mode:Auto".
                        if (pi.PropertyType.IsEnum)
                        {
                            int enumValue = (int)pi.GetValue(obj, null);
                            string description = Enums.EnumDescription(pi.PropertyType, enumValue);
                            string displayName = Attributes.PropertyDisplayName(typeof(T), pi.Name);
                            if (!string.IsNullOrEmpty(displayName))
                            {
                                if (strVal.Length != 0)
                                {
                                    // Enum entries are preceded by a comma and a space, which is
                                    // why ConvertFrom trims each piece before matching an enum
                                    // name.
                                    strVal.Append(", ");
                                }
                                strVal.AppendFormat("{0}:{1}", displayName, description);
                            }
                        }
                        else if (pi.PropertyType.IsValueType)
                        {
                            string displayName = Attributes.PropertyDisplayName(typeof(T), pi.Name);
                            if (!string.IsNullOrEmpty(displayName))
                            {
                                if (strVal.Length != 0)
                                {
                                    strVal.Append(",");
                                }
                                // Invariant culture fixes the decimal mark; "Mode:Auto" followed
                                // by an int shown as "Cnt" with value 5 gives "Mode:Auto,Cnt:5".
                                strVal.AppendFormat(CultureInfo.InvariantCulture, "{0}:{1}", displayName, pi.GetValue(obj, null));
                            }
                        }
                    }
                }
                return strVal.ToString();
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Properties with no matching entry keep the values new T() gave them; null,
            // non-string or empty input returns that fresh object.
            T element = new T();
            if (value == null)
            {
                return element;
            }
            string strVal = value as string;
            if (string.IsNullOrEmpty(strVal))
            {
                return element;
            }
            ListCollection<string> strList = new ListCollection<string>(strVal.Split(','));
            foreach (PropertyInfo pi in typeof(T).GetProperties())
            {
                if (Attributes.PropertyBrowsable(typeof(T), pi.Name))
                {
                    if (pi.PropertyType.IsEnum)
                    {
                        // Pieces are trimmed before matching because enum entries follow ", "; the
                        // text after the first colon goes to Enums.EnumValue as it stands.
                        string field = strList.Find(t => t.Trim().StartsWith(Attributes.PropertyDisplayName(typeof(T), pi.Name) + ":"));
                        if (field != null)
                            pi.SetValue(element, Enums.EnumValue(pi.PropertyType, field.Substring(field.IndexOf(':') + 1)), null);
                    }
                    else if (pi.PropertyType.IsValueType)
                    {
                        string fieldName = Attributes.PropertyDisplayName(typeof(T), pi.Name);
                        if (!string.IsNullOrEmpty(fieldName))
                        {
                            // No trim is needed here, because value-type entries are always
                            // written after a bare comma.
                            string field = strList.Find(t => t.StartsWith(fieldName + ":"));
                            if (!string.IsNullOrEmpty(field))
                            {
                                // Only the text between the first colon and any second colon is
                                // converted; for "Cnt:5", strFields[1] is "5".
                                List<string> strFields = new List<string>(field.Split(':'));
                                if (strFields.Count >= 2)
                                {
                                    TypeConverter converter = TypeDescriptor.GetConverter(pi.PropertyType);
                                    if (converter != null)
                                    {
                                        // Invariant parsing matches the invariant formatting used
                                        // by ConvertTo, so "1.5" reads back the same whatever the
                                        // current culture.
                                        pi.SetValue(element, converter.ConvertFromInvariantString(strFields[1]), null);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return element;
        }
    }
}
