using System;

namespace BaseData
{
    /// <summary>
    /// Array of MessageParsedElement objects instance.
    /// </summary>
	[Serializable()]
	public class MessageParsedElementCollection : ListCollection<MessageParsedElement>
	{
        #region [Constructors]

		/// <summary>
		/// Initializes an new <see cref="MessageParsedElementCollection"/> class.
		/// </summary>
		public MessageParsedElementCollection()
		{

		}

		#endregion
	}
}
