using System;
using System.ComponentModel;
using System.Xml.Serialization;
using BaseData.Messages;

namespace BaseData
{
    /// <summary>
    /// Represents a comunications protocol parsed data element. This class is intended to match a DRATEDEX library structure.
    /// </summary>
	[Serializable, XmlType(TypeName="ParsedElement")]
	public class MessageParsedElement : ICloneable
	{
		#region Private Data Members
		private ElementType parsedType;
		private ElementDisplay display;
        private ElementFormats format;
		private DratedexTypeData parsedValue;
		private DratedexObjectId objectId;
		private int referenceIdx;
		private int referenceCount;
		#endregion

        
		#region Public Properties

		/// <summary>
		/// Gets/Sets the parsed element type.
		/// </summary>
		[Category("Data Element Properties"), Description("Data element type"), XmlAttribute()]
		public ElementType ParsedType
		{
			get { return parsedType; }
			set { parsedType = value; }
		}

		/// <summary>
		/// Gets/Sets the parsed element value.
		/// </summary>
		[Category("Data Element Properties"), Description("Data element value")]
		public DratedexTypeData ParsedValue
		{
			get { return parsedValue; }
			set { parsedValue = value; }
		}

		/// <summary>
		/// Gets/Sets the parsed element display type.
		/// </summary>
		[Category("Data Element Properties"), Description("Data element display type"), XmlAttribute()]
        [DefaultValue(typeof(ElementDisplay), "Default")]
		public ElementDisplay Display
		{
			get { return display; }
			set { display = value; }
		}

        /// <summary>
        /// Gets/Sets the parsed element display format.
        /// </summary>
        [Category("Data Element Properties"), Description("Data element display format"), XmlAttribute()]
        [DefaultValue(typeof(ElementFormats), "None")]
        public ElementFormats Format
        {
            get { return format; }
            set { format = value; }
        }
        
        /// <summary>
		/// Gets/Sets the parsed element object identification.
		/// </summary>
		public DratedexObjectId ObjectId
		{
			get { return objectId; }
			set { objectId = value; }
		}

		/// <summary>
		/// Gets/Sets the parsed element raw reference index.
		/// </summary>
		[Category("Data Element Properties"), Description("Data element raw reference index"), XmlAttribute(), Browsable(false)]
		public int ReferenceIndex
		{
			get { return referenceIdx; }
			set { referenceIdx = value; }
		}

		/// <summary>
		/// Gets/Sets the parsed element raw reference count.
		/// </summary>
		[Category("Data Element Properties"), Description("Data element raw reference count"), XmlAttribute(), Browsable(false)]
		public int ReferenceCount
		{
			get { return referenceCount; }
			set { referenceCount = value; }
		}
		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new <see cref="MessageParsedElement"/> class.
		/// </summary>
		public MessageParsedElement()
		{
		}

		/// <summary>
		/// Initializes a new <see cref="MessageParsedElement"/> class.
		/// </summary>
		/// <param name="type">Type of data element.</param>
		/// <param name="referenceIndex">Raw reference index.</param>
		/// <param name="referenceCount">Raw reference count.</param>
		public MessageParsedElement(ElementType type, ElementDisplay display, ElementFormats format, DratedexTypeData value, DratedexObjectId objectId, int referenceIndex, int referenceCount)
		{
			ParsedType = type;
			Display = display;
            Format = format;
			ParsedValue = value;
			ObjectId = objectId;
			ReferenceIndex = referenceIndex;
			ReferenceCount = referenceCount;
		}
		#endregion

		#region ICloneable Members
		/// <summary>
		/// Copy Constructor.
		/// </summary>
		/// <param name="obj">Original parsed element use as source to copy from.</param>
		protected MessageParsedElement(MessageParsedElement obj)
		{
			if(obj == null)
				throw new ArgumentNullException("obj");

			ParsedType = obj.ParsedType;
			ParsedValue = (DratedexTypeData)obj.ParsedValue?.Clone();
            Display = obj.Display;
            Format = obj.Format;
			ObjectId = (DratedexObjectId)obj.ObjectId?.Clone();
			ReferenceIndex = obj.ReferenceIndex;
			ReferenceCount = obj.ReferenceCount;
		}

		/// <summary>
		/// Creates a new <see cref="MessageParsedElement"/> instance that is a copy of this parsed element.
		/// </summary>
		/// <returns>A copy of this parsed element.</returns>
		public object Clone()
		{
			return new MessageParsedElement(this);
		}
		#endregion
	}
}
