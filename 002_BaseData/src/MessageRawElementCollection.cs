/*
 * Serializable list of the raw elements held by each TSMessage.
 */
using BaseData.Messages;

namespace BaseData
{
    [System.Serializable()]
    public class MessageRawElementCollection : ListCollection<MessageRawElement>
    {
        public MessageRawElementCollection()
        {
        }
    }
}
