/*
 * Checks that an ExchangeCollection fills in each Link element's LinkExchange from the exchanges
 * it holds, and fills it again when a named exchange arrives later by Add, AddRange or Insert. It
 * also checks that setting FileName and FileModified raises their change events and that
 * HasFileName survives Clear. Finally it checks that ExchangeLock keeps a second task waiting
 * until the holder leaves.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BaseData;
using Xunit;

namespace Tests.BaseData
{
    public class ExchangeCollectionTests
    {
        /// <summary>
        /// Builds an exchange named name whose single Link element names the exchange link;
        /// LinkExchange is left unset for the collection to fill in.
        /// </summary>
        static TSExchange Linking(string name, string link)
        {
            TSExchange exchange = new TSExchange { Name = name };
            exchange.Items.Add(new TSExchangeElement { ExchangeElementType = ExchangeElementType.Link, Link = link });
            return exchange;
        }

        [Fact]
        public void CollectionResolvesLinksAsExchangesArriveAndReportsItsFile()
        {
            ExchangeCollection exchanges = new ExchangeCollection();
            List<string> raised = new List<string>();
            exchanges.FileNameChanged += (sender, e) => raised.Add(exchanges.FileName);
            exchanges.FileModifiedChanged += (sender, e) => raised.Add(exchanges.FileModified.ToString());
            TSExchange a = Linking("a", "c"), b = Linking("b", "a"), c = new TSExchange { Name = "c" };
            exchanges.Add(a);
            exchanges.AddRange(new[] { b });
            // a links to c, which is not yet in the collection, so its LinkExchange stays null; b
            // links to a, which was added first, so it resolves to a.
            Assert.Equal(new[] { null, a }, new[] { a.Items[0].LinkExchange, b.Items[0].LinkExchange });
            exchanges.Insert(2, c);
            // After Insert(2, c) the order is a, b, c; inserting d at 0 gives d, a, b, c, and c's
            // arrival resolves a's pending link.
            exchanges.Insert(0, new TSExchange { Name = "d" });
            Assert.Equal("dabc", string.Concat(exchanges.Select(x => x.Name)));
            Assert.Same(c, a.Items[0].LinkExchange);
            Assert.False(exchanges.HasFileName);
            exchanges.FileName = "x.mon";
            exchanges.FileModified = true;
            exchanges.Clear();
            // Clear empties the list but leaves the file name in place; raised holds one entry
            // from each event, in the order the two properties were set.
            Assert.Equal(new object[] { true, "x.mon", "True", 0 }, new object[] { exchanges.HasFileName, raised[0], raised[1], exchanges.Count });

            exchanges.ExchangeLock.EnterCS();
            Task other = Task.Run(() => { exchanges.ExchangeLock.EnterCS(); exchanges.ExchangeLock.LeaveCS(); });
            // While this thread holds the lock, the other task's EnterCS must still be blocked
            // after 200 ms; it completes only once LeaveCS releases it.
            Assert.False(other.Wait(200));
            exchanges.ExchangeLock.LeaveCS();
            Assert.True(other.Wait(5000));
        }
    }
}
