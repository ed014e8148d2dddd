/*
 * Exercises TSExchange and TSExchangeElement. It covers the queries that tell whether a component
 * index is referenced, used as a value or used as a point, including answers reached through a
 * Link element's LinkExchange. It checks splitting the elements into runs of one Direction and
 * writing them back, both through ElementSequence and SetElementSequence and through the
 * Items.Sequences property. It also checks that Clone copies the elements. A theory fixes the text
 * the element's type converter shows in a property grid; it resolves Misc bits to names through
 * the static ComponentVector.
 */
using System.ComponentModel;
using BaseData;
using Xunit;

namespace Tests.BaseData
{
    public class ExchangeTests
    {
        /// <summary>
        /// Builds one element; Misc defaults to 0 when a case does not need it.
        /// </summary>
        static TSExchangeElement Element(Direction direction, ExchangeElementType type, long misc = 0)
        {
            return new TSExchangeElement { Direction = direction, ExchangeElementType = type, Misc = misc };
        }

        /// <summary>
        /// Builds an exchange holding the given elements in order.
        /// </summary>
        static TSExchange Exchange(params TSExchangeElement[] elements)
        {
            TSExchange exchange = new TSExchange();
            foreach (TSExchangeElement element in elements)
                exchange.Items.Add(element);
            return exchange;
        }

        [Fact]
        public void ExchangeAnswersQueriesAndSplitsIntoSequences()
        {
            // This exchange is reached only through the Rsp link element below, so any answer that
            // involves XAnalog must come through LinkExchange.
            TSExchange linked = Exchange(Element(Direction.Rsp, ExchangeElementType.XAnalog));
            TSExchangeElement link = Element(Direction.Rsp, ExchangeElementType.Link);
            link.LinkExchange = linked;
            TSExchange exchange = Exchange(Element(Direction.Req, ExchangeElementType.Constant, 4),
                Element(Direction.Req, ExchangeElementType.Data), link, Element(Direction.Req, ExchangeElementType.FillIn));
            // The six expected flags fix how the exchange combines the answers of its own elements
            // with the answers of the linked exchange.
            Assert.Equal(new[] { true, false, true, false, true, false },
                new[] { exchange.IsComponentReferenced(2), exchange.IsComponentReferenced(1), exchange.IsComponentValue(3, 2),
                    exchange.IsComponentValue(0, -1), exchange.IsComponentPoint(5, 4), exchange.IsComponentPoint(5, 3) });

            ListCollection<TSExchangeElementCollection> runs = exchange.ElementSequence();
            // Runs break where Direction changes: the two Req elements, then the Rsp link, then
            // the Req fill-in, giving lengths 2, 1, 1.
            Assert.Equal(new[] { 2, 1, 1 }, new[] { runs[0].Count, runs[1].Count, runs[2].Count });
            TSExchange copy = (TSExchange)exchange.Clone();
            // Writing the same runs back keeps the original four element instances in order, while
            // the clone taken earlier holds its own element objects.
            exchange.SetElementSequence(runs);
            Assert.Equal(4, exchange.Items.Count);
            Assert.Same(link, exchange.Items[2]);
            Assert.NotSame(link, copy.Items[2]);
            // The clone's link still reaches the linked exchange, so the point answer given
            // through the link survives Clone.
            Assert.True(copy.IsComponentPoint(5, 4));

            ListCollection<TSExchangeElementSequence> sequences = copy.Items.Sequences;
            Assert.Equal(new[] { Direction.Req, Direction.Rsp, Direction.Req }, new[] { sequences[0].Direction, sequences[1].Direction, sequences[2].Direction });
            // Making the middle run Req and assigning the sequences back changes the element's
            // Direction; with no direction change left, reading Sequences again gives one run.
            sequences[1].Direction = Direction.Req;
            copy.Items.Sequences = sequences;
            Assert.Equal(Direction.Req, copy.Items[2].Direction);
            Assert.Single(copy.Items.Sequences);
        }

        [Theory]
        [InlineData(ExchangeElementType.Optional, true, false, false)]
        [InlineData(ExchangeElementType.OptionalId, true, false, false)]
        [InlineData(ExchangeElementType.DigitalCtl, false, true, true)]
        [InlineData(ExchangeElementType.DeadBand, false, true, false)]
        [InlineData(ExchangeElementType.Soe, false, false, true)]
        [InlineData(ExchangeElementType.Block, false, false, false)]
        public void ElementReferencesByType(ExchangeElementType type, bool referenced, bool value, bool point)
        {
            // Misc is 1 in every case; the flags show, for example, that Optional and OptionalId
            // are only referenced, DigitalCtl is both a value and a point, and Block is neither.
            TSExchangeElement element = Element(Direction.Req, type, 1);
            Assert.Equal(new[] { referenced, value, point },
                new[] { element.IsComponentReferenced(0), element.IsComponentValue(1, 0), element.IsComponentPoint(1, 0) });
        }

        [Fact]
        public void LinkWithoutExchangeReferencesNothing()
        {
            // A Link element whose LinkExchange was never set answers false to all three queries.
            TSExchange exchange = Exchange(Element(Direction.Req, ExchangeElementType.Link, -1));
            Assert.False(exchange.IsComponentReferenced(0) || exchange.IsComponentValue(1, 0) || exchange.IsComponentPoint(1, 0));
        }

        [Theory]
        [InlineData(ExchangeElementType.Constant, 1U, 5, "Constant: 1 word, value 12x with A+C")]
        [InlineData(ExchangeElementType.FillIn, 2U, 0, "Constant: 2 words, value 12x")]
        [InlineData(ExchangeElementType.OptionalId, 1U, 2, "Optional: 1 word, value 12x with B")]
        [InlineData(ExchangeElementType.Data, 1U, 0, "Data: 1 word")]
        [InlineData(ExchangeElementType.Data, 3U, 0, "Data: 3 words")]
        [InlineData(ExchangeElementType.Analog, 0U, 0, "Analog: unknown number of points")]
        [InlineData(ExchangeElementType.PulseCtl, 1U, 0, "PulseCtl: 1 point")]
        [InlineData(ExchangeElementType.XPulse, 4U, 0, "XPulse: 4 points")]
        [InlineData(ExchangeElementType.Soe, 0U, 0, "Soe: unknown number of blocks")]
        [InlineData(ExchangeElementType.Mcd, 1U, 0, "Mcd: 1 block")]
        [InlineData(ExchangeElementType.XDigital, 2U, 0, "XDigital: 2 blocks")]
        [InlineData(ExchangeElementType.Block, 1U, 0, "File 12x")]
        [InlineData(ExchangeElementType.Repeat, 0U, 0, "Repeat: 0 elements, unknown number of repetitions")]
        [InlineData(ExchangeElementType.Repeat, 1U, 0, "Repeat: 1 element, 1 repetition")]
        [InlineData(ExchangeElementType.Repeat, 3U, 0, "Repeat: 3 elements, 3 repetitions")]
        [InlineData(ExchangeElementType.Link, 1U, 0, "Link to Poll")]
        [InlineData(ExchangeElementType.DeadBand, 1U, 0, "DeadBand")]
        public void ElementShowsAsTextInPropertyGrid(ExchangeElementType type, uint repeat, long misc, string expected)
        {
            // Misc is read as a bit mask over these names in order: Misc 5 (bits 0 and 2) shows as
            // A+C and Misc 2 (bit 1) shows as B. Value 0x12 shows as 12x. Counts pick singular or
            // plural, and a count of 0 shows as unknown for points, blocks and repetitions.
            TSComponentCollection components = new TSComponentCollection();
            foreach (string name in new[] { "A", "B", "C" })
                components.Add(new TSComponent { Name = name });
            // ComponentVector is static and shared by all elements, so each case sets it and the
            // finally block puts it back to null so other tests do not see these names.
            TSExchangeElement.ComponentVector = components;
            try
            {
                TSExchangeElement element = new TSExchangeElement { ExchangeElementType = type, RepeatCount = repeat, Misc = misc, Value = 0x12, Link = "Poll" };
                Assert.Equal(expected, TypeDescriptor.GetConverter(element).ConvertToString(element));
            }
            finally
            {
                TSExchangeElement.ComponentVector = null;
            }
        }
    }
}
