/*
 * Carries a selected message to MessageSelectionChanged handlers, along with optional positions of
 * the selected item in its parsed and raw forms. Each value is set once through one of three
 * constructors and exposed read-only.
 */
using System;

namespace BaseData
{
	/// <summary>
	/// Event data for the MessageSelectionChanged event.
	/// </summary>
	public class MessageSelectionChangedEventArgs : EventArgs
	{
		#region Class Fields
		private TSMessage message;
		private int parsedItem;
		private int parsedItemLen;
		private int rawItemOffset;
		private int rawItemOffsetLen;
		#endregion

 		#region Constructors

		/// <summary>
		/// All four position values stay at their default of zero.
		/// </summary>
		public MessageSelectionChangedEventArgs(
			TSMessage message
			)
		{
			this.message = message;
		}

		/// <summary>
		/// Sets only the parsed position; the raw offset and length stay zero.
		/// </summary>
		public MessageSelectionChangedEventArgs(
			TSMessage message,
			int parsedItem,
			int parsedItemLen
			)
		{
			this.message = message;
			this.parsedItem = parsedItem;
			this.parsedItemLen = parsedItemLen;
		}

		public MessageSelectionChangedEventArgs(
			TSMessage message,
			int parsedItem,
			int parsedItemLen,
			int rawItemOffset,
			int rawItemOffsetLen
			)
		{
			this.message = message;
			this.parsedItem = parsedItem;
			this.parsedItemLen = parsedItemLen;
			this.rawItemOffset = rawItemOffset;
			this.rawItemOffsetLen = rawItemOffsetLen;
		}

		#endregion

		public TSMessage Message
		{
			get
			{
				return message;
			}
		}

		public int ParsedItem
		{
			get
			{
				return parsedItem;
			}
		}

		public int ParsedItemLen
		{
			get
			{
				return parsedItemLen;
			}
		}

		public int RawItemOffset
		{
			get
			{
				return rawItemOffset;
			}
		}

		public int RawItemOffsetLen
		{
			get
			{
				return rawItemOffsetLen;
			}
		}
	}
}
