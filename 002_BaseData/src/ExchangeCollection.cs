/*
 * Keeps the list of exchanges, tracks the file the list belongs to, and keeps each linked element
 * pointing at its target exchange. Every Add, AddRange and in-range Insert reruns
 * ResolveLinkExchanges over the whole list. An element whose link names an exchange added later is
 * therefore still wired up once that exchange arrives. FileName and FileModified raise their
 * change events on every assignment. No method of this class takes ExchangeLock; it is exposed for
 * callers.
 */
using System;
using System.Collections.Generic;

namespace BaseData
{
    public class ExchangeCollection : TSExchangeCollection
    {
        DratedexCriticalSection exchangeLock;
        bool fileModified;
        string fileName;

        public ExchangeCollection()
            : base()
        {
            this.exchangeLock = new DratedexCriticalSection();
        }

        public DratedexCriticalSection ExchangeLock
        {
            get
            {
                return exchangeLock;
            }
            set
            {
                exchangeLock = value;
            }
        }

        public bool FileModified
        {
            get
            {
                return fileModified;
            }
            // Raises FileModifiedChanged even when the new value equals the old one.
            set
            {
                fileModified = value;

                if (fileModifiedChanged != null)
                {
                    fileModifiedChanged(this, new EventArgs());
                }
            }
        }

        public string FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                fileName = value;

                if (fileNameChanged != null)
                {
                    fileNameChanged(this, new EventArgs());
                }
            }
        }

        public bool HasFileName
        {
            get
            {
                return !String.IsNullOrEmpty(FileName);
            }
        }

        public void Add(TSExchange exchange)
        {
            base.Add(exchange);

            ResolveLinkExchanges();
        }

        /// <summary>
        /// Add a range of exchanges
        /// </summary>
        public new void AddRange(IEnumerable<TSExchange> exchanges)
        {
            base.AddRange(exchanges);

            ResolveLinkExchanges();
        }

        /// <summary>
        /// An index above Count is ignored: no exception is thrown and links are not resolved.
        /// </summary>
        public void Insert(int index, TSExchange exchange)
        {
            if (index <= Count)
            {
                base.Insert(index, exchange);

                ResolveLinkExchanges();
            }
        }

        public new void Clear()
        {
            base.Clear();
        }

        /// <summary>
        /// For each linked element, takes the first exchange whose Name equals Link, using the
        /// ordinal comparison of string equality. If no exchange matches, LinkExchange keeps
        /// whatever it held before. The work grows with the square of the exchange count times the
        /// number of elements.
        /// </summary>
        public void ResolveLinkExchanges()
        {
            foreach (TSExchange exch in this.Items)
            {
                foreach (TSExchangeElement elem in exch.Items)
                {
                    if (elem.IsLinked())
                    {
                        foreach (TSExchange link in this.Items)
                        {
                            if (elem.Link == link.Name)
                            {
                                elem.LinkExchange = link;
                                break;
                            }
                        }
                    }
                }
            }
        }

        private EventHandler fileNameChanged;
        /// <summary>
        /// Synchronized accessors lock on this instance, so adding or removing handlers from
        /// different threads does not lose subscriptions.
        /// </summary>
        public event EventHandler FileNameChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                fileNameChanged += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                fileNameChanged -= value;
            }
        }

        private EventHandler fileModifiedChanged;
        public event EventHandler FileModifiedChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                fileModifiedChanged += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                fileModifiedChanged -= value;
            }
        }
    }
}
