/*
 * Keeps the list of queries and the currently selected one, and reports every change through two
 * events. Each mutating method holds the instance's critical section only around the list change,
 * and raises QueryCollectionChanged after releasing it. Removing the selected query, or clearing
 * the list, first sets SelectedQuery to null, which raises the selection event before the
 * collection event. QueryCollectionChangedEventArgs carries the action and the query concerned,
 * which is null for bulk adds and for clears.
 */
using System;
using System.Runtime.CompilerServices;

namespace BaseData
{
    [Serializable]
    public class QueryCollection : ListCollection<TSQuery>
    {
        [NonSerialized]
        DratedexCriticalSection criticalSection;
        TSQuery selectedQuery;

        public QueryCollection() : base()
        {
            criticalSection = new DratedexCriticalSection();
        }

        [System.Xml.Serialization.XmlIgnore]
        public TSQuery SelectedQuery
        {
            get
            {
                return selectedQuery;
            }
            set
            {
                // The event fires on every assignment, including null and a second assignment of
                // the same query.
                selectedQuery = value;

                if (queryCollectionSelectionChanged != null)
                {
                    queryCollectionSelectionChanged(this, new QueryListSelectionChangedEventArgs(SelectedQuery));
                }
            }
        }

        public void Add(TSQuery query)
        {
            criticalSection.EnterCS();

            base.Add(query);

            criticalSection.LeaveCS();

            if (queryCollectionChanged != null)
            {
                queryCollectionChanged(this, new QueryCollectionChangedEventArgs(QueryListAction.Add, query));
            }
        }

        /// <summary>
        /// Add a range of queries
        /// </summary>
        public new void AddRange(System.Collections.Generic.IEnumerable<TSQuery> queries)
        {
            criticalSection.EnterCS();

            base.AddRange(queries);

            criticalSection.LeaveCS();

            if (queryCollectionChanged != null)
            {
                // A bulk add reports a null query, so handlers receive no item for it.
                queryCollectionChanged(this, new QueryCollectionChangedEventArgs(QueryListAction.Add, null));
            }
        }

        public void Insert(int index, TSQuery query)
        {
            // Indexes above Count are skipped silently, with no event.
            if (index <= Count)
            {

                criticalSection.EnterCS();

                base.Insert(index, query);

                criticalSection.LeaveCS();

                if (queryCollectionChanged != null)
                {
                    queryCollectionChanged(this, new QueryCollectionChangedEventArgs(QueryListAction.Add, query));
                }
            }
        }

        public void RemoveAt(int index)
        {
            if (index < Count)
            {
                criticalSection.EnterCS();

                TSQuery query = base[index];
                // The selection is cleared while the lock is held, so selection handlers run
                // inside it. Monitor is reentrant, so a handler on the same thread can still call
                // this collection's locked methods.
                if (SelectedQuery == query)
                {
                    SelectedQuery = null;
                }

                base.RemoveAt(index);

                criticalSection.LeaveCS();

                if (queryCollectionChanged != null)
                {
                    queryCollectionChanged(this, new QueryCollectionChangedEventArgs(QueryListAction.Remove, query));
                }
            }
        }

        public bool Remove(TSQuery query)
        {
            // Unlike RemoveAt, this clears the selection before taking the lock, and does so even
            // if the query turns out not to be in the list.
            if (SelectedQuery == query)
            {
                SelectedQuery = null;
            }

            criticalSection.EnterCS();

            bool removed = base.Remove(query);

            criticalSection.LeaveCS();

            // No event is raised when the query was not present.
            if (removed && queryCollectionChanged != null)
            {
                queryCollectionChanged(this, new QueryCollectionChangedEventArgs(QueryListAction.Remove, query));
            }

            return removed;
        }

        public void Clear()
        {
            criticalSection.EnterCS();

            base.Clear();

            SelectedQuery = null;

            criticalSection.LeaveCS();

            if (queryCollectionChanged != null)
            {
                // Clear reports a single Refresh with a null query, not one Remove for each item.
                queryCollectionChanged(this, new QueryCollectionChangedEventArgs(QueryListAction.Refresh, null));
            }
        }

        private EventHandler<QueryCollectionChangedEventArgs> queryCollectionChanged;
        /// <summary>
        /// Synchronized accessors lock on the collection instance itself, which is a different lock
        /// from criticalSection.
        /// </summary>
        public event EventHandler<QueryCollectionChangedEventArgs> QueryCollectionChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                queryCollectionChanged += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                queryCollectionChanged -= value;
            }
        }

        private EventHandler<QueryListSelectionChangedEventArgs> queryCollectionSelectionChanged;
        public event EventHandler<QueryListSelectionChangedEventArgs> QueryCollectionSelectionChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                queryCollectionSelectionChanged += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                queryCollectionSelectionChanged -= value;
            }
        }
    }

    /// <summary>
    /// Describes one change: Add for a single or a bulk addition, Remove for a removed query, and
    /// Refresh for a clear.
    /// </summary>
    public class QueryCollectionChangedEventArgs : EventArgs
    {
        QueryListAction action;
        TSQuery          query;

        public QueryCollectionChangedEventArgs(QueryListAction action, TSQuery query)
        {
            this.Action = action;
            this.Query = query;
        }

        public QueryListAction Action
        {
            get
            {
                return action;
            }
            set
            {
                action = value;
            }
        }

        public TSQuery Query
        {
            get
            {
                return query;
            }
            set
            {
                query = value;
            }
        }
    }

    /// <summary>
    /// Carries the query that is now selected, or null when the selection was cleared.
    /// </summary>
    public class QueryListSelectionChangedEventArgs : EventArgs
    {
        TSQuery    query;

        public QueryListSelectionChangedEventArgs(TSQuery query)
        {
            this.query = query;
        }

        public TSQuery Query
        {
            get
            {
                return query;
            }
        }
    }
}
