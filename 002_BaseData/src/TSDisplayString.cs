/*
 * Wraps a display string and converts between it and DratedexTypeData. ConvertValue formats a
 * value into the string according to a DisplayFormat and returns the same instance. ConvertString
 * parses text back using the markers the formatters write: "*" for the Int32.MinValue sentinel,
 * quotes around text, a trailing "x" for hex, a trailing "o" for octal and "." for floating point.
 * ToString and the implicit string conversion both return the stored string, so parsing starts
 * from whatever the last conversion or assignment left there.
 */
using System;
using System.Text;
using System.Xml.Serialization;

namespace BaseData
{
    /// <summary>
    /// TSDisplayString class TDMAPortLib.TSDisplayString.
    /// </summary>
    [Serializable]
    public class TSDisplayString : ICloneable
    {
        private string displayString;

        #region Constructors
        public TSDisplayString()
            : base()
        {
        }

        public TSDisplayString(string value)
        {
            this.DisplayString = value;
        }

        /// <summary>
        /// Copies only the string, and throws instead of producing an empty copy when obj is null.
        /// </summary>
        protected TSDisplayString(TSDisplayString obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException("obj");
            }
            this.DisplayString = obj.DisplayString;
        }

        #endregion //Constructors

        #region Properties

        [XmlAttribute]
        public string DisplayString
        {
            get
            {
                return this.displayString;
            }
            set
            {
                this.displayString = value;
            }
        }

        #endregion //Properties

        #region Operators
        public static implicit operator string(TSDisplayString value)
        {
            // A null wrapper becomes a null string instead of throwing.
            if (value != null)
            {
                return value.ToString();
            }
            else
            {
                return null;
            }
        }
        #endregion //Operators

        #region Methods

        public object Clone()
        {
            return new TSDisplayString(this);
        }

        public TSDisplayString ConvertValue(DratedexTypeData value, DisplayFormat displayFormat, int digits, long range, long highValue, bool volts)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            // With no data, the current string is kept and the same instance is returned.
            if (value.Data == null)
            {
                return this;
            }
            // Decimal, Default and any other format not listed fall through to ConvertDefault.
            switch (displayFormat)
            {
                case (DisplayFormat.Binary):
                {
                    this.DisplayString = ConvertBinary(value, digits);
                    break;
                }
                case (DisplayFormat.Hex):
                {
                    this.DisplayString = ConvertHex(value, digits);
                    break;
                }
                case (DisplayFormat.Octal):
                {
                    this.DisplayString = ConvertOctal(value);
                    break;
                }
                case (DisplayFormat.Float):
                {
                    this.DisplayString = ConvertFloat(value, digits);
                    break;
                }
                case (DisplayFormat.Positive):
                {
                    this.DisplayString = ConvertPositive(value);
                    break;
                }
                case (DisplayFormat.Ascii):
                {
                    // Relies on DratedexTypeData's string conversion; unlike the Default path, no
                    // quotes are added.
                    this.DisplayString = (string)value;
                    break;
                }
                case (DisplayFormat.Percent):
                {
                    this.DisplayString = ConvertPercent(value, range);
                    break;
                }
                case (DisplayFormat.VoltsMA):
                {
                    this.DisplayString = ConvertVoltsMA(value, range, highValue, volts);
                    break;
                }
                default:
                {
                    this.DisplayString = ConvertDefault(value, digits);
                    break;
                }
            }
            return this;
        }

        public TSDisplayString ConvertValue(DratedexTypeData value, DisplayFormat displayFormat)
        {
            // Fixed defaults: digits -1 makes Binary keep the old string and lets Hex and Float
            // use their own widths, range 1 makes Percent just multiply by 100, and highValue 0
            // makes VoltsMA always show zero.
            return ConvertValue(value, displayFormat, -1, 1, 0, true);
        }

        public TSDisplayString ConvertValue(DratedexTypeData value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            // Chooses a format from the runtime type of Data: ulong becomes Positive, long becomes
            // Decimal (handled by ConvertDefault), double becomes Float, string becomes quoted
            // Default, and anything else becomes Hex.
            if (value.Data is ulong)
            {
                return ConvertValue(value, DisplayFormat.Positive);
            }
            else if (value.Data is Int64)
            {
                return ConvertValue(value, DisplayFormat.Decimal);
            }
            else if (value.Data is double)
            {
                return ConvertValue(value, DisplayFormat.Float);
            }
            else if (value.Data is string)
            {
                return ConvertValue(value, DisplayFormat.Default);
            }
            else
            {
                return ConvertValue(value, DisplayFormat.Hex);
            }
        }

        public DratedexTypeData ConvertString(bool throwException)
        {
            if (throwException)
            {
                // Parse errors propagate here. In the other branch only FormatException turns into
                // null, so an OverflowException from a number that is too large still escapes.
                return ConvertString(this.ToString());
            }
            try
            {
                return ConvertString(this.ToString());
            }
            catch (FormatException)
            {
                return null;
            }
        }

        /// <summary>
        /// Convert the string to an DratedexTypeData.
        /// </summary>
        /// <returns></returns>
        public DratedexTypeData ConvertString()
        {
            return ConvertString(this.ToString());
        }

        /// <summary>
        /// Convert the string to an DratedexTypeData using the string's display format.
        /// </summary>
        /// <returns></returns>
        public DratedexTypeData ConvertString(DisplayFormat displayFormat)
        {
            // Parses first, then checks that the parsed type suits the format and throws
            // ArgumentException if not; formats not listed accept any type.
            DratedexTypeData value = ConvertString();
            switch (displayFormat)
            {
                case (DisplayFormat.Decimal):
                {
                    if (value.Data.GetType() != typeof(long) && value.Data.GetType() != typeof(ulong))
                    {
                        throw new ArgumentException("Invalid parameter type.");
                    }
                    break;
                }
                case (DisplayFormat.Octal):
                case (DisplayFormat.Hex):
                case (DisplayFormat.Positive):
                {
                    // Hex, Octal and Positive accept a non-negative long or any ulong; "*" parses
                    // to the negative sentinel and is rejected here, as is "-5".
                    if ((value.Data.GetType() != typeof(long) || (long)value < 0) && value.Data.GetType() != typeof(ulong))
                    {
                        throw new ArgumentException("Invalid parameter type.");
                    }
                    break;
                }
                case (DisplayFormat.Float):
                {
                    if (value.Data.GetType() != typeof(double))
                    {
                        throw new ArgumentException("Invalid parameter type.");
                    }
                    break;
                }
            }
            return value;
        }

        public static DratedexTypeData ConvertString(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            // Checks run in this order, and the first marker found wins: "*" anywhere, a quote
            // anywhere, x/X or o/O after the first character, a decimal point, otherwise a plain
            // integer.
            value = value.Trim();
            char[] ch = { '*' };
            if (value.IndexOfAny(ch) >= 0)
            {
                // Any text containing "*" becomes the sentinel, matching what the formatters print
                // for it.
                return new DratedexTypeData((long)Int32.MinValue);
            }
            char[] quote = { '"' };
            if (value.IndexOfAny(quote) >= 0)
            {
                // Trim strips quotes only from the ends; quotes inside the text stay.
                value = value.Trim(quote);
                return new DratedexTypeData(value);
            }
            char[] hex = { 'X', 'x' };
            // The index must be above zero, so the marker cannot be the first character; Trim
            // strips x from both ends, so "1Ax" becomes "1A" and parses to 26.
            if (value.IndexOfAny(hex) > 0)
            {
                value = value.Trim(hex);
                long data = Int64.Parse(value, System.Globalization.NumberStyles.HexNumber);
                return new DratedexTypeData(data);
            }
            char[] octal = { 'O', 'o' };
            if (value.IndexOfAny(octal) > 0)
            {
                value = value.Trim(octal);
                // E.g. "17o" trims to "17" and gives 15.
                long data = Convert.ToInt64(value, 8);
                return new DratedexTypeData(data);
            }
            char[] point = { '.' };
            if (value.IndexOfAny(point) >= 0)
            {
                // Parsing uses the current culture, so group and decimal separators follow it even
                // though the check above looks for a literal ".".
                double data = Double.Parse(value, System.Globalization.NumberStyles.Float);
                return new DratedexTypeData(data);
            }
            else
            {
                // NumberStyles.Number allows a sign, surrounding spaces and group separators, so
                // "1,000" gives 1000 under a culture that groups with commas.
                long data = Int64.Parse(value, System.Globalization.NumberStyles.Number);
                return new DratedexTypeData(data);
            }
        }

        private string ConvertBinary(DratedexTypeData value, int digits)
        {
            if (digits > 0)
            {
                StringBuilder builder = new StringBuilder();
                // The mask starts at the highest requested bit and moves right, so value 5 with
                // digits 4 gives "0101"; higher bits are ignored.
                ulong shift = (ulong)1 << (digits - 1);
                for (int idx = 0; idx < digits; idx++)
                {
                    if (((ulong)value & shift) != 0)
                    {
                        builder.Append('1');
                    }
                    else
                    {
                        builder.Append('0');
                    }
                    shift >>= 1;
                }
                return builder.ToString();
            }
            else
            {
                // With no digit count, the previous display string is returned unchanged.
                return this.DisplayString;
            }
        }

        private static string ConvertHex(DratedexTypeData value, int digits)
        {
            if ((Int64)value == Int32.MinValue)
            {
                return "*";
            }
            else
            {
                ulong data = (ulong)value;
                // Digits set a minimum width padded with zeros, with 2 as the default, so 10
                // prints "0Ax" and 4096 prints "1000x".
                string format = String.Format("X{0}", digits > 0 ? digits : 2);
                return data.ToString(format) + "x";
            }
        }

        private static string ConvertOctal(DratedexTypeData value)
        {
            if ((Int64)value == Int32.MinValue)
            {
                return "*";
            }
            else
            {
                long data = (long)value;
                // Base 8 with a trailing "o" that ConvertString recognises, e.g. 15 prints "17o".
                return Convert.ToString(data, 8) + "o";
            }
        }

        private static string ConvertFloat(DratedexTypeData value, int digits)
        {
            double data = (double)value;
            // Default precision is 3: 2.5 prints "2.500" in the current culture's number format.
            string format = String.Format("F{0}", digits > 0 ? digits : 3);
            return data.ToString(format);
        }

        private static string ConvertPositive(DratedexTypeData value)
        {
            if ((Int64)value == Int32.MinValue)
            {
                return "*";
            }
            else
            {
                return ((ulong)value).ToString("D");
            }
        }

        private static string ConvertPercent(DratedexTypeData value, long range)
        {
            double data = (double)value;
            if (range != 0)
            {
                // E.g. value 50 with range 200 gives "25.000"; with range 0 the raw value is
                // shown.
                data = (data / range) * 100d;
            }
            return data.ToString("F3");
        }

        private static string ConvertVoltsMA(DratedexTypeData value, long range, long highVal, bool volts)
        {
            double data = (double)value;
            if (range != 0)
            {
                // Scales linearly, e.g. 512 out of range 1024 with highVal 10 prints "5.000 V", or
                // "5.000 ma" when volts is false.
                data = (data / range) * highVal;
            }
            return data.ToString("F3") + (volts ? " V" : " ma");
        }

        private static string ConvertDefault(DratedexTypeData value, int digits)
        {
            if (value.Data is double)
            {
                double data = (double)value;
                string format = String.Format("F{0}", digits > 0 ? digits : 3);
                return data.ToString(format);
            }
            else if (value.Data is string)
            {
                // The quotes let ConvertString read the value back as text rather than as a
                // number.
                return String.Format("\"{0}\"", (string)value);
            }
            else if (value.Data is ulong)
            {
                if ((Int64)value == Int32.MinValue)
                {
                    return "*";
                }
                else
                {
                    return ((ulong)value).ToString("D");
                }
            }
            else
            {
                // The remaining types go through the long conversion; the sentinel check comes
                // first, so it prints "*".
                if ((Int64)value == Int32.MinValue)
                {
                    return "*";
                }
                else
                {
                    return ((long)value).ToString("D");
                }
            }
        }

        public override string ToString()
        {
            return this.DisplayString;
        }
        #endregion //Methods
    }
}
