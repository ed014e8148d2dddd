/*
 * Stores exchange elements as one flat list and offers a view of it as runs of consecutive
 * elements that share a direction. The Sequences getter builds that view afresh from the current
 * list on each call. The setter flattens a given set of sequences back into the list and forces
 * each element's direction to match its sequence. TSExchangeElementSequence holds one such run and
 * sets the direction of every element added through AddExchangeItem.
 */
using System;
using System.ComponentModel;

namespace BaseData
{
    [Serializable]
    public class TSExchangeElementCollection : ListCollection<TSExchangeElement>
    {
        public TSExchangeElementCollection() : base()
        {
        }

        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        [Category("Item Sequences")]
        [Description("Sequences of exchange items")]
        public ListCollection<TSExchangeElementSequence> Sequences
        {
            // Directions Req, Req, Rsp, Req give three sequences of 2, 1 and 1 elements. The
            // sequences hold the same element objects as this list, so editing an element through
            // them changes it here as well, but adding to a sequence's Items does not change this
            // list.
            get
            {
                ListCollection<TSExchangeElementSequence> sequences = new ListCollection<TSExchangeElementSequence>();
                // The initial Rsp never matters: seq is null for the first element, which forces a
                // new sequence.
                Direction lastDirection = Direction.Rsp;
                TSExchangeElementSequence seq = null;

                for (int i = 0; i < this.Count; i++)
                {
                    TSExchangeElement exchItem = this[i];

                    if (seq == null || exchItem.Direction != lastDirection)
                    {
                        seq = new TSExchangeElementSequence(exchItem.Direction);
                        sequences.Add(seq);
                        lastDirection = exchItem.Direction;
                    }
                    
                    seq.AddExchangeItem(exchItem);
                }

                return sequences;
            }
            // Replaces the whole list. Elements are added as they are, not cloned.
            set
            {
                Clear();

                foreach (TSExchangeElementSequence sequence in value)
                {
                    foreach (TSExchangeElement element in sequence.Items)
                    {
                        element.Direction = sequence.Direction;
                        Add(element);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Defines a sequence of exchange items.
    /// </summary>
    public class TSExchangeElementSequence : ICloneable
    {
        Direction direction;
        ListCollection<TSExchangeElement> items;

        public TSExchangeElementSequence()
        {
            items = new ListCollection<TSExchangeElement>();
        }

        public TSExchangeElementSequence(Direction direction) : this()
        {
            this.Direction = direction;
        }

        /// <summary>
        /// Clones each element, so the copy's items are new objects, separate from the source's.
        /// </summary>
        protected TSExchangeElementSequence(TSExchangeElementSequence obj) : this()
        {
            this.Direction = obj.Direction;

            foreach(TSExchangeElement elem in obj.Items)
            {
                this.AddExchangeItem((TSExchangeElement)elem.Clone());
            }
        }

        [Category("Item Sequences")]
        [Description("Direction of sequence of exchange items")]
        public Direction Direction
        {
            get
            {
                return direction;
            }
            set
            {
                direction = value;
            }
        }

        [Category("Item Sequences")]
        [Description("Sequence of exchange items")]
        public ListCollection<TSExchangeElement> Items
        {
            get
            {
                return items;
            }
        }

        /// <summary>
        /// Changing Direction later does not update the elements already added.
        /// </summary>
        public void AddExchangeItem(TSExchangeElement exchangeElement)
        {
            exchangeElement.Direction = this.Direction;
            Items.Add(exchangeElement);
        }

        #region ICloneable Members

        public object Clone()
        {
            return new TSExchangeElementSequence(this);
        } 

        #endregion
    }


}
