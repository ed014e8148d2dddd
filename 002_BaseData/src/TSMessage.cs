/*
 * Holds one captured protocol message as two lists: raw elements, which are the values as they
 * came off the line, and parsed elements, which are the decoded fields. Each raw element points at
 * a parsed one by index and count. Parsers build a message by calling AppendRaw and AppendParsed
 * in order, using the adjust flag to spread a new reference count over earlier elements of the
 * same field; AppendParsed also shifts raw references when it inserts in the middle. Readers walk
 * the lists with the Begin/End helpers or the indexed getters, which return false or null for
 * out-of-range positions. The copy constructor behind Clone deep-copies both element lists.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using BaseData.Messages;

namespace BaseData
{
    [Serializable()]
    [XmlType(TypeName="Message")]
    public class TSMessage : System.ICloneable
    {
        private string                  name;

        /// <summary>
        /// Nothing in this class adds to this collection except the copy constructor.
        /// </summary>
        private LongCollection          valueVector;

        private MessageRawElementCollection     rawElement;
        private MessageParsedElementCollection  parsedElement;

        private MessageIcon             displayIcon;

        private MessageType             messageType;
        private MessageDirection        direction;

        private DratedexDateTime             startTime;
        private DratedexDateTime             endTime;

        /// <summary>
        /// The attribute excludes this field from binary serialization; the default constructor
        /// still creates an empty span.
        /// </summary>
        [NonSerialized()]
        private DratedexDateTimeSpan         responseTime;

        private bool                    displayable;
        private bool                    causeEvent;

        private int                     errorCode;
        private int                     function;

        private ulong                   protocolData;

        [
        XmlAttribute(),
        Category("Message Properties"),
        Description("Message type")
        ]
        public MessageType MessageType
        {
            get {return messageType;}
            set {messageType = value;}
        }
        [
        XmlAttribute(),
        Category("Message Properties"),
        Description("Message direction")
        ]
        public MessageDirection Direction
        {
            get {return direction;}
            set {direction = value;}
        }
        [
        Category("Message Properties"),
        Description("Message start time")
        ]
        public DratedexDateTime StartTime
        {
            get {return startTime;}
            set {startTime = value;}
        }
        [
        Category("Message Properties"),
        Description("Message end time")
        ]
        public DratedexDateTime EndTime
        {
            get {return endTime;}
            set {endTime = value;}
        }
        /// <summary>
        /// This is a getter-only collection, so XML deserialization fills the instance the
        /// constructor created, reading each entry from a RawElement element; ParsedElements works
        /// the same way with ParsedElement entries.
        /// </summary>
        [
        XmlElement("RawElement"),
        Category("Message Properties"),
        Description("Message raw elements")
        ]
        public MessageRawElementCollection RawElements
        {
            get {return rawElement;}
        }
        [
        XmlElement("ParsedElement"),
        Category("Message Properties"),
        Description("Message parsed elements")
        ]
        public MessageParsedElementCollection ParsedElements
        {
            get {return parsedElement;}
        }
        [
        Category("Message Properties"),
        Description("Message value elements")
        ]
        public LongCollection ValueVector
        {
            get {return valueVector;}
        }
        [
        XmlAttribute(),
        DefaultValue(0),
        Category("Message Properties"),
        Description("Message function")
        ]
        public int Function
        {
            get {return function;}
            set {function = value;}
        }
        [
        Category("Message Properties"),
        Description("Message response time")
        ]
        public DratedexDateTimeSpan ResponseTime
        {
            get {return responseTime;}
            set {responseTime = value;}
        }
        [
        XmlAttribute(),
        Category("Message Properties"),
        Description("Message error code"),
        DefaultValue(0)
        ]
        public int ErrorCode
        {
            get {return errorCode;}
            set {errorCode = value;}
        }
        [
        XmlAttribute(),
        Category("Message Properties"),
        Description("Message name")
        ]
        public string Name
        {
            get {return name;}
            set {name = value;}
        }
        [
        XmlAttribute(),
        Category("Message Properties"),
        Description("Message icon"),
        DefaultValue(MessageIcon.Default)
        ]
        public MessageIcon DisplayIcon
        {
            get {return displayIcon;}
            set {displayIcon = value;}
        }
        [
        XmlAttribute(),
        Category("Message Properties"),
        Description("Message displayable"),
        DefaultValue(true)
        ]
        public bool Displayable
        {
            get {return displayable;}
            set {displayable = value;}
        }
        [
        XmlAttribute(),
        Category("Message Properties"),
        Description("Message event flag (contains event data)"),
        DefaultValue(false)
        ]
        public bool CauseEvent
        {
            get {return causeEvent;}
            set {causeEvent = value;}
        }
        [
        XmlAttribute(),
        Category("Message Properties"),
        Description("Message protocol unique data"),
        DefaultValue((ulong)0)
        ]
        public ulong ProtocolData
        {
            get {return protocolData;}
            set {protocolData = value;}
        }
        /// <summary>
        /// A new message defaults to a displayable master-to-slave Message with empty times and
        /// empty element lists; Function, ErrorCode and ProtocolData stay 0.
        /// </summary>
        public TSMessage()
        {
            MessageType             = MessageType.Message;
            Direction               = MessageDirection.MasterSlave;
            Displayable             = true;
            StartTime               = new DratedexDateTime();
            EndTime                 = new DratedexDateTime();

            valueVector             = new LongCollection();
            responseTime            = new DratedexDateTimeSpan();

            rawElement              = new MessageRawElementCollection();
            parsedElement           = new MessageParsedElementCollection();
        }
        public TSMessage(MessageType type) : this()
        {
            MessageType = type;
        }
        /// <summary>
        /// Starts from the default constructor, so the lists exist. They are then cleared and
        /// filled with clones of the source elements, so edits to the copy leave the source
        /// unchanged.
        /// </summary>
        protected TSMessage(TSMessage obj) : this()
        {
            MessageType     = obj.MessageType;
            Direction       = obj.Direction;
            StartTime       = (DratedexDateTime)obj.StartTime.Clone();
            EndTime         = (DratedexDateTime)obj.EndTime.Clone();

            RawElements.Clear();
            foreach (MessageRawElement element in obj.RawElements)
                RawElements.Add((MessageRawElement)element.Clone());

            ParsedElements.Clear();
            foreach (MessageParsedElement element in obj.ParsedElements)
                ParsedElements.Add((MessageParsedElement)element.Clone());

            Function        = obj.Function;
            ResponseTime    = (DratedexDateTimeSpan)obj.ResponseTime.Clone();
            ErrorCode       = obj.ErrorCode;
            Name            = obj.Name;
            DisplayIcon     = obj.DisplayIcon;
            Displayable     = obj.Displayable;
            ProtocolData    = obj.ProtocolData;
            CauseEvent      = obj.CauseEvent;
            // Appends onto the empty collection made by the default constructor.
            ValueVector.AddRange(obj.ValueVector);
        }
        public object Clone()
        {
            return new TSMessage(this);
        }
        /// <summary>
        /// Each Begin and End pair gives a half-open range for loops over the elements; for
        /// example, with three raw elements the indexes run 0, 1 and 2.
        /// </summary>
        public static int BeginRawElement()
        {
            return (0);
        }
        public int EndRawElement()
        {
            return(RawElements.Count);
        }
        public static int BeginParseElement()
        {
            return (0);
        }
        public int EndParseElement()
        {
            return(ParsedElements.Count);
        }
        /// <summary>
        /// Always returns true. With adjust set, every earlier raw element whose ReferenceIndex
        /// matches and whose ReferenceCount is nonzero takes the new count, so all raw values of
        /// one parsed field agree. For example, two elements referencing 4 with count 2, followed
        /// by a third with count 3, leave all three at 3. The new element is appended last and so
        /// is never adjusted itself.
        /// </summary>
        public bool AppendRaw(ulong value, LineStatus status,
                            int referenceIndex, int referenceCount, bool adjust)
        {
            MessageRawElement       element;

            element = new MessageRawElement(value, status,
                referenceIndex, referenceCount);

            if (adjust) {   // Adjust all raw value to point to latest element.
                for (int index = (RawElements.Count - 1); index >= 0; index--) {
                    if ((RawElements[index].ReferenceIndex == referenceIndex) &&
                        (RawElements[index].ReferenceCount != 0)) {
                        RawElements[index].ReferenceCount = referenceCount;
                    }
                }
            }

            RawElements.Add(element);

            return (true);
        }
        /// <summary>
        /// Changes only the value and the status; the reference fields stay as they were. Returns
        /// false for an index outside 0 to Count - 1.
        /// </summary>
        public bool SetRawValues(int index, ulong value, LineStatus status)
        {
            if ((index < 0) || (index >= RawElements.Count)) {
                return (false);
            }

            RawElements[index].RawValue = value;
            RawElements[index].Status = status;

            return (true);
        }
        public MessageRawElement GetRawValues(int index)
        {
            if ((index < 0) || (index >= RawElements.Count)) {
                return (null);
            }

            return (RawElements[index]);
        }
        public bool GetRawReference(int index, ref int referenceIndex, ref int referenceCount)
        {
            if ((index < 0) || (index >= rawElement.Count))
                return (false);

            referenceIndex = rawElement[index].ReferenceIndex;
            referenceCount = rawElement[index].ReferenceCount;

            return (true);
        }
        /// <summary>
        /// Always returns true. The adjust step works as in AppendRaw, but on parsed elements. A
        /// negative index builds and adjusts but stores nothing. An index at or past the end
        /// appends, and a smaller one inserts and then repairs raw references.
        /// </summary>
        public bool AppendParsed(int index, DratedexTypeData value, DratedexObjectId objectId,
                            ElementType type, ElementDisplay display, ElementFormats format,
                            int referenceIndex, int referenceCount, bool adjust)
        {
            MessageParsedElement    element;

            element = new MessageParsedElement(type, display, format,
                                    value, objectId,
                                    referenceIndex, referenceCount);

            if (adjust) {   // Adjust all parsed values to point to latest element.
                for (int parsedIndex = (parsedElement.Count - 1); parsedIndex >= 0; parsedIndex--) {
                    if ((parsedElement[parsedIndex].ReferenceIndex == referenceIndex) &&
                        (parsedElement[parsedIndex].ReferenceCount != 0)) {
                        parsedElement[parsedIndex].ReferenceCount = referenceCount;
                    }
                }
            }

            if (index >= 0) {
                if (index >= parsedElement.Count) {
                    parsedElement.Add(element);
                }
                else {
                    parsedElement.Insert(index, element);

                    /* An element was insertd before an parsed element.
                     * All the reference to the parse element should be updated.
                     */
                    for (int rawIndex = 0; rawIndex < rawElement.Count; rawIndex++) {
                        // Live raw references at or after the insertion point move up by one to
                        // follow their element. A reference equal to the new last index, which is
                        // the old count, pointed past the old end, and it is moved to the inserted
                        // element instead. With parsed elements 0 to 2 and an insert at 1,
                        // references 1 and 2 become 2 and 3, while a reference of 3 becomes 1.
                        // References held by parsed elements are not changed.
                        if (rawElement[rawIndex].ReferenceIndex >= index &&
                            rawElement[rawIndex].ReferenceCount != 0) {

                            if (rawElement[rawIndex].ReferenceIndex == parsedElement.Count - 1) {
                                /* If last raw element to be referencnce and references
                                 *  to parse element at the end, reset the index back to
                                 * the element inserted.
                                 */

                                rawElement[rawIndex].ReferenceIndex = index;
                            }
                            else {
                                rawElement[rawIndex].ReferenceIndex += 1;
                            }
                        }
                    }
                }
            }

            return(true);
        }
        /// <summary>
        /// Overwrites everything except ReferenceIndex and ReferenceCount, and returns false for an
        /// index out of range.
        /// </summary>
        public bool SetParsedValues(int index, ElementType type, DratedexTypeData value,
                                DratedexObjectId objectId, ElementDisplay display, ElementFormats format)
        {
            if ((index < 0) || (index >= parsedElement.Count))
                return (false);

            parsedElement[index].ParsedType = type;
            parsedElement[index].ParsedValue = value;
            parsedElement[index].ObjectId = objectId;
            parsedElement[index].Display = display;
            parsedElement[index].Format = format;

            return (true);
        }
        public MessageParsedElement GetParsedValues(int index)
        {
            if ((index < 0) || (index >= parsedElement.Count)) {
                return (null);
            }

            return (parsedElement[index]);
        }
        /// <summary>
        /// Returns null both for a bad index and for an element whose value is null.
        /// </summary>
        public DratedexTypeData GetParsedValue(int index)
        {
            if ((index < 0) || (index >= parsedElement.Count)) {
                return (null);
            }
            return (parsedElement[index].ParsedValue);
        }
        public bool GetParsedReference(int index, ref int referenceIndex, ref int referenceCount)
        {
            if ((index < 0) || (index >= parsedElement.Count)) {
                return (false);
            }

            referenceIndex = parsedElement[index].ReferenceIndex;
            referenceCount = parsedElement[index].ReferenceCount;

            return (true);
        }
        /// <summary>
        /// Appends the object id and the value of each point element to the two collections in
        /// matching order, so the nth id added belongs to the nth value. Every other element type,
        /// including any not listed in the switch, adds nothing.
        /// </summary>
        public void FindObjectValues(DratedexObjectIdCollection objectIdVector, DratedexTypeDataCollection values)
        {
            foreach (MessageParsedElement element in ParsedElements) {
                switch (element.ParsedType) {
                    // No default for this enum...
                    case ElementType.Analog :
                    case ElementType.Digital :
                    case ElementType.Pulse :
                    case ElementType.XAnalog :
                    case ElementType.XDigital :
                    case ElementType.XPulse :
                    case ElementType.Points :
                    case ElementType.Exception :
                    case ElementType.Mcd :
                    case ElementType.XMcd :
                    case ElementType.Soe :
                        objectIdVector.Add(element.ObjectId);
                        values.Add(element.ParsedValue);

                        break;

                    case ElementType.Optional :
                    case ElementType.NoSecurity :
                    case ElementType.Block :
                    case ElementType.Repeat :
                    case ElementType.FillIn :
                    case ElementType.OptionId :
                        break;
                }
            }
        }
        /// <summary>
        /// Writes a debug listing to the console: each parsed element with its reference, type,
        /// value as long, point id, display and format. It then lists each raw element with its
        /// value in hexadecimal, right-aligned to width 2, and its reference.
        /// </summary>
        public void Dump()
        {
            System.Console.WriteLine("");
            System.Console.WriteLine("Parsed:");

            for (int index = 0; index != ParsedElements.Count; index++) {
                int                     referenceIndex = 0;
                int                     referenceCount = 0;
                MessageParsedElement    element;

                GetParsedReference(index, ref referenceIndex, ref referenceCount);

                element = GetParsedValues(index);

                System.Console.WriteLine("    {0} {1} {2}   {3} {4} {5} {6} {7}",
                    index, referenceIndex, referenceCount,
                    element.ParsedType, (long)element.ParsedValue,
                    element.ObjectId.PointId, element.Display, element.Format);
            }

            System.Console.WriteLine("Raw:");
            for (int index = 0; index != RawElements.Count; index++) {
                int                 referenceIndex = 0;
                int                 referenceCount = 0;

                GetRawReference(index, ref referenceIndex, ref referenceCount);

                System.Console.WriteLine("    {0} {1,02:X} {2} {3}",
                    index, RawElements[index].RawValue, referenceIndex, referenceCount);
            }
        }
    }
}
