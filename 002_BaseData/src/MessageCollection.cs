/*
 * Adds a current-selection slot to a TSMessageCollection and announces each selection through
 * MessageCollectionSelectionChanged. The SelectedMessage setter and every SelectMessage overload
 * store the message and then raise the event, and the larger overloads pass item positions along
 * in the event arguments.
 */
using System;
using System.Drawing.Design;
using System.Xml.Serialization;

namespace BaseData
{
    /// <summary>
    /// Clone is not overridden here, so cloning a MessageCollection gives a plain
    /// TSMessageCollection with no selection and no subscribers.
    /// </summary>
    public class MessageCollection : TSMessageCollection
    {
        private TSMessage selectedMessage;
        /// <summary>
        /// Private backing delegate; subscribers reach it only through the event accessors below.
        /// </summary>
        private event EventHandler<MessageSelectionChangedEventArgs> messageCollectionSelectionChanged;
        public TSMessage SelectedMessage
        {
            get
            {
                return this.selectedMessage;
            }
            set
            {
                this.selectedMessage = value;
                // Raised on every assignment, even when the same message is set again or the value
                // is null.
                if (this.messageCollectionSelectionChanged != null)
                {
                    this.messageCollectionSelectionChanged(this, new MessageSelectionChangedEventArgs(this.SelectedMessage));
                }
            }
        }

        public MessageCollection()
            : base()
        {
        }

        public MessageCollection(int capacity)
            : base(capacity)
        {
        }

        public void SelectMessage(TSMessage message)
        {
            this.selectedMessage = message;
            if (messageCollectionSelectionChanged != null)
            {
                this.messageCollectionSelectionChanged(this, new MessageSelectionChangedEventArgs(this.SelectedMessage));
            }
        }

        /// <summary>
        /// parsedItem and parsedItemLen go into the event arguments as given; the collection does
        /// not check them.
        /// </summary>
        public void SelectMessage(TSMessage message, int parsedItem, int parsedItemLen)
        {
            this.selectedMessage = message;
            if (messageCollectionSelectionChanged != null)
            {
                this.messageCollectionSelectionChanged(this, new MessageSelectionChangedEventArgs(this.SelectedMessage, parsedItem, parsedItemLen));
            }
        }

        public void SelectMessage(TSMessage message, int parsedItem, int parsedItemLen, int rawItemOffset, int rawItemOffsetLen)
        {
            this.selectedMessage = message;
            if (messageCollectionSelectionChanged != null)
            {
                this.messageCollectionSelectionChanged(this, new MessageSelectionChangedEventArgs(this.SelectedMessage, parsedItem, parsedItemLen, rawItemOffset, rawItemOffsetLen));
            }
        }

        /// <summary>
        /// The accessors only forward to the private delegate, which the setter and the
        /// SelectMessage overloads invoke.
        /// </summary>
        public event EventHandler<MessageSelectionChangedEventArgs> MessageCollectionSelectionChanged
        {
            add
            {
                this.messageCollectionSelectionChanged += value;
            }
            remove
            {
                this.messageCollectionSelectionChanged -= value;
            }
        }
    }
}
