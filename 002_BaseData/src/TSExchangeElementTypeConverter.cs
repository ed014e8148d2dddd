/*
 * Produces the one-line text shown for a TSExchangeElement in a property window. ConvertTo chooses
 * a resource format string from BaseDataStrings by the element's exchange type and by whether its
 * repeat count is one. It fills that string with the type's description, the count and the value
 * formatted in the element's display format. Constant and optional kinds then append the names of
 * the components they reference, while point, block and repeat kinds hand off to helpers that pick
 * a singular, plural or unknown-count wording. Any other conversion falls back to StringConverter.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Text;
using System.Globalization;
using System.Windows.Forms;

namespace BaseData
{
    /// <summary>
    /// Basic type converter userd exclusively by all TSExchangeElement instances 
    /// for the propery window's PropertyDescriptior.Converter value.
    /// </summary>
    internal class TSExchangeElementTypeConverter : StringConverter
    {
        /// <summary>
        /// Only string destinations with a TSExchangeElement value are handled here; everything
        /// else, including a null value, goes to the base converter.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context,
                                        CultureInfo culture,
                                        object value,
                                        Type destinationType)
        {
            TSExchangeElement     element;

            if ((destinationType == typeof(string)) && ((element = value as TSExchangeElement) != null)) {
                string              stringValue;
                StringBuilder       serializedValue = new StringBuilder();
                TSDisplayString     repeatCount;
                TSDisplayString     typeValue;

                typeValue = new TSDisplayString();
                repeatCount = new TSDisplayString();

                // Both display strings are built before the switch although only some cases use
                // them. The count is always shown in decimal, and the value in the element's own
                // display format.
                typeValue.ConvertValue(element.ValueTypeData, element.DisplayFormat);
                repeatCount.ConvertValue(new DratedexTypeData(element.RepeatCount), DisplayFormat.Decimal);

                switch (element.ExchangeElementType) {
                    // Exchange types without a case are shown by their bare enum name.
                    default :
                        return element.ExchangeElementType.ToString();

                    case ExchangeElementType.Constant :
                    // FillIn is labelled with the Constant description, so constant and fill-in
                    // elements read alike apart from their value. A repeat count of exactly one
                    // picks the singular format; 0, 2 or more pick the plural.
                    case ExchangeElementType.FillIn :
                        stringValue = element.RepeatCount == 1 ?
                            BaseDataStrings.WordValue : BaseDataStrings.WordsValue;

                        serializedValue.AppendFormat(stringValue,
                            Enums.EnumDescription(ExchangeElementType.Constant), repeatCount, typeValue);

                        AddComponents(element, serializedValue);

                        return serializedValue.ToString();

                    case ExchangeElementType.Optional :
                    // OptionalId likewise shares the Optional description.
                    case ExchangeElementType.OptionalId :
                        stringValue = element.RepeatCount == 1 ?
                            BaseDataStrings.WordValue : BaseDataStrings.WordsValue;

                        serializedValue.AppendFormat(stringValue,
                            Enums.EnumDescription(ExchangeElementType.Optional), repeatCount, typeValue);

                        AddComponents(element, serializedValue);

                        return serializedValue.ToString();

                    // Data elements show only their kind and count, without a value or components.
                    case ExchangeElementType.Data :
                        stringValue = element.RepeatCount == 1 ?
                            BaseDataStrings.Word : BaseDataStrings.Words;

                        serializedValue.AppendFormat(stringValue,
                            Enums.EnumDescription(element.ExchangeElementType), repeatCount);

                        return serializedValue.ToString();

                    case ExchangeElementType.Analog :
                    case ExchangeElementType.Pulse :
                    case ExchangeElementType.XAnalog :
                    case ExchangeElementType.XPulse :
                    case ExchangeElementType.Points :
                    case ExchangeElementType.Exception :
                    case ExchangeElementType.DigitalCtl:
                    case ExchangeElementType.AnalogCtl:
                    case ExchangeElementType.PulseCtl:
                        // These kinds are worded as points.
                        AddRepeatPoints(element, serializedValue, repeatCount);

                        return serializedValue.ToString();

                    case ExchangeElementType.Digital :
                    case ExchangeElementType.XDigital :
                    case ExchangeElementType.Mcd :
                    case ExchangeElementType.XMcd :
                    case ExchangeElementType.Soe :
                        // These kinds are worded as blocks.
                        AddRepeatBlocks(element, serializedValue, repeatCount);

                        return serializedValue.ToString();

                    case ExchangeElementType.Block :
                        // A block shows only its formatted value inside the File format.
                        serializedValue.AppendFormat(BaseDataStrings.File, typeValue);

                        return serializedValue.ToString();

                    case ExchangeElementType.Repeat :
                        stringValue = element.RepeatCount == 1 ?
                            BaseDataStrings.Element : BaseDataStrings.Elements;
                        serializedValue.AppendFormat(stringValue,
                            Enums.EnumDescription(element.ExchangeElementType), repeatCount);

                        // The repeat heading is followed by a count phrase from AddRepeats.
                        AddRepeats(element, serializedValue, repeatCount);

                        return serializedValue.ToString();

                    case ExchangeElementType.Link :
                        serializedValue.AppendFormat(BaseDataStrings.Link,
                            Enums.EnumDescription(element.ExchangeElementType),
                            element.Link);

                        return serializedValue.ToString();
                }
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
        /// <summary>
        /// Joins with "+" the name of each component in the shared static ComponentVector whose
        /// position the element references, and appends the result through the With format. For
        /// example, references to positions 0 and 2 of components A, B and C give "A+C". Nothing is
        /// appended when the vector is null or no component is referenced.
        /// </summary>
        private static void AddComponents(TSExchangeElement exchangeElement,
                                        StringBuilder serializedValue)
        {
            if (TSExchangeElement.ComponentVector != null) {
                StringBuilder   stringBuilder = new StringBuilder();
                // The index must advance for every component, referenced or not, because
                // IsComponentReferenced takes the position in ComponentVector.
                int             index = 0;

                foreach (TSComponent component in TSExchangeElement.ComponentVector) {
                    if (exchangeElement.IsComponentReferenced(index)) {
                        if (stringBuilder.Length != 0) {
                            stringBuilder.Append("+");
                        }

                        stringBuilder.Append(component.Name);
                    }

                    index++;
                }

                if (stringBuilder.Length != 0) {
                    serializedValue.AppendFormat(BaseDataStrings.With, stringBuilder.ToString());
                }
            }
        }
        /// <summary>
        /// A repeat count of 0 uses the unknown-count wording without a number, 1 uses the singular
        /// and any other count the plural, each with the type's description.
        /// </summary>
        private static void AddRepeatPoints(TSExchangeElement exchangeElement,
                                        StringBuilder serializedValue,
                                        TSDisplayString repeatCount)
        {
            switch (exchangeElement.RepeatCount) {
                case 0 :
                    serializedValue.AppendFormat(BaseDataStrings.PointsUnknown,
                        Enums.EnumDescription(exchangeElement.ExchangeElementType));
                    break;

                case 1 :
                    serializedValue.AppendFormat(BaseDataStrings.Point,
                        Enums.EnumDescription(exchangeElement.ExchangeElementType),
                        repeatCount);
                    break;

                default :
                    serializedValue.AppendFormat(BaseDataStrings.Points,
                        Enums.EnumDescription(exchangeElement.ExchangeElementType),
                        repeatCount);
                    break;
            }
        }
        /// <summary>
        /// Makes the same three-way choice as AddRepeatPoints, worded as blocks.
        /// </summary>
        private static void AddRepeatBlocks(TSExchangeElement exchangeElement,
                                        StringBuilder serializedValue,
                                        TSDisplayString repeatCount)
        {
            switch (exchangeElement.RepeatCount) {
                case 0 :
                    serializedValue.AppendFormat(BaseDataStrings.BlocksUnknown,
                        Enums.EnumDescription(exchangeElement.ExchangeElementType));

                    break;

                case 1 :
                    serializedValue.AppendFormat(BaseDataStrings.Block,
                        Enums.EnumDescription(exchangeElement.ExchangeElementType),
                        repeatCount);
                    break;

                default :
                    serializedValue.AppendFormat(BaseDataStrings.Blocks,
                        Enums.EnumDescription(exchangeElement.ExchangeElementType),
                        repeatCount);
                    break;
            }
        }
        /// <summary>
        /// Makes the same three-way choice for repetitions, but with no type description; the zero
        /// case takes no format arguments.
        /// </summary>
        private static void AddRepeats(TSExchangeElement exchangeElement,
                                        StringBuilder serializedValue,
                                        TSDisplayString repeatCount)
        {
            switch (exchangeElement.RepeatCount) {
                case 0 :
                    serializedValue.AppendFormat(BaseDataStrings.RepetitionsUnkown);
                    break;

                case 1 :
                    serializedValue.AppendFormat(BaseDataStrings.Repetition,
                        repeatCount);
                    break;

                default :
                    serializedValue.AppendFormat(BaseDataStrings.Repetitions,
                        repeatCount);
                    break;
            }
        }
    }
}
