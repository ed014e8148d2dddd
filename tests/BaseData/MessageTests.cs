/*
 * Tests the message-side types. TSDisplayString formats a value in each DisplayFormat and parses
 * text back, with strict and lenient failure modes. TSMessage holds raw and parsed elements that
 * point at each other by index and count, with lookups, dumping and cloning. MessageCollection
 * keeps only the newest messages and announces selection. The file also covers TSComponent's
 * slash-separated dual names, the events QueryCollection raises, and the counters and events of
 * TSStatisticCollection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BaseData;
using BaseData.Messages;
using Xunit;

namespace Tests.BaseData
{
    public class MessageTests
    {
        /// <summary>
        /// InlineData passes ulong, double, string or int, so this picks the matching constructor
        /// and widens any other number to long.
        /// </summary>
        static DratedexTypeData Data(object value)
        {
            if (value is ulong) return new DratedexTypeData((ulong)value);
            if (value is double) return new DratedexTypeData((double)value);
            if (value is string) return new DratedexTypeData((string)value);
            return new DratedexTypeData(Convert.ToInt64(value));
        }

        /// <summary>
        /// In the Percent case 50 of range 200 gives 25.000. In the VoltsMA cases 2048 / 4096 * 10
        /// gives 5.000 V, and 1024 / 4096 * 20 with volts false gives 5.000 ma. int.MinValue always
        /// shows as *.
        /// </summary>
        [Theory]
        [InlineData(5, DisplayFormat.Binary, 4, 1, 0, true, "0101")]
        [InlineData(255, DisplayFormat.Hex, -1, 1, 0, true, "FFx")]
        [InlineData(int.MinValue, DisplayFormat.Hex, -1, 1, 0, true, "*")]
        [InlineData(8, DisplayFormat.Octal, -1, 1, 0, true, "10o")]
        [InlineData(1.5, DisplayFormat.Float, 2, 1, 0, true, "1.50")]
        [InlineData(7UL, DisplayFormat.Positive, -1, 1, 0, true, "7")]
        [InlineData("ab", DisplayFormat.Ascii, -1, 1, 0, true, "ab")]
        [InlineData(50, DisplayFormat.Percent, -1, 200, 0, true, "25.000")]
        [InlineData(2048, DisplayFormat.VoltsMA, -1, 4096, 10, true, "5.000 V")]
        [InlineData(1024, DisplayFormat.VoltsMA, -1, 4096, 20, false, "5.000 ma")]
        [InlineData(-3, DisplayFormat.Decimal, -1, 1, 0, true, "-3")]
        [InlineData(2.25, DisplayFormat.Default, -1, 1, 0, true, "2.250")]
        [InlineData("ab", DisplayFormat.Default, -1, 1, 0, true, "\"ab\"")]
        [InlineData(9UL, DisplayFormat.Default, -1, 1, 0, true, "9")]
        [InlineData(int.MinValue, DisplayFormat.Decimal, -1, 1, 0, true, "*")]
        [InlineData(9UL, null, 0, 0, 0, true, "9")]
        [InlineData(-9, null, 0, 0, 0, true, "-9")]
        [InlineData(0.5, null, 0, 0, 0, true, "0.500")]
        [InlineData("ab", null, 0, 0, 0, true, "\"ab\"")]
        public void DisplayStringShowsValueInEachFormat(object value, DisplayFormat? format, int digits, long range, long high, bool volts, string expected)
        {
            TSDisplayString text = new TSDisplayString();
            if (format == null)
                text.ConvertValue(Data(value));
            else
                text.ConvertValue(Data(value), format.Value, digits, range, high, volts);
            Assert.Equal(expected, (string)text);
        }

        /// <summary>
        /// Parsing reads an x suffix as hex (1F = 31), an o suffix as octal (17 = 15), trims
        /// spaces, strips quotes from strings and reads * as int.MinValue.
        /// </summary>
        [Theory]
        [InlineData("1Fx", 31L)]
        [InlineData("17o", 15L)]
        [InlineData(" 1.5 ", 1.5)]
        [InlineData("\"ab\"", "ab")]
        [InlineData("*", -2147483648L)]
        [InlineData("-12", -12L)]
        public void DisplayStringReadsValue(string text, object expected)
        {
            Assert.Equal(expected, new TSDisplayString(text).ConvertString().Data);
        }

        [Theory]
        [InlineData("1.5", DisplayFormat.Decimal)]
        [InlineData("-1", DisplayFormat.Hex)]
        [InlineData("5", DisplayFormat.Float)]
        public void DisplayStringRefusesValueOfOtherFormat(string text, DisplayFormat format)
        {
            // Given a format, ConvertString throws ArgumentException when the text does not fit
            // it, for example a fraction for Decimal.
            Assert.Throws<ArgumentException>(() => new TSDisplayString(text).ConvertString(format));
        }

        [Fact]
        public void DisplayStringReportsBadTextAsNullOrThrows()
        {
            // With false, text that cannot be parsed gives null; with true it throws
            // FormatException.
            Assert.Null(new TSDisplayString("zz").ConvertString(false));
            Assert.Throws<FormatException>(() => new TSDisplayString("zz").ConvertString(true));
        }

        /// <summary>
        /// Builds a message with two raw bytes and two parsed elements. Each parsed element takes
        /// its raw start from EndParseElement, and the Analog element carries point 4.
        /// </summary>
        static TSMessage Message()
        {
            TSMessage message = new TSMessage(MessageType.Event) { Name = "m", CauseEvent = true };
            message.ValueVector.Add(5);
            message.AppendRaw(0x05, LineStatus.None, 0, 1, false);
            message.AppendRaw(0x64, LineStatus.Parity, 1, 1, false);
            message.AppendParsed(message.EndParseElement(), new DratedexTypeData(5L), new DratedexObjectId { PointId = 4 },
                ElementType.Analog, ElementDisplay.Decimal, ElementFormats.None, 0, 1, false);
            message.AppendParsed(message.EndParseElement(), new DratedexTypeData(100L), new DratedexObjectId(),
                ElementType.Optional, ElementDisplay.Hex, ElementFormats.None, 1, 1, false);
            return message;
        }

        [Fact]
        public void MessageHoldsElementsFindsValuesDumpsAndClones()
        {
            TSMessage message = Message();
            // Inserting at index 0 puts the Digital element with point 2 ahead of the others,
            // which shifts the parsed indices used below.
            message.AppendParsed(0, new DratedexTypeData(1L), new DratedexObjectId { PointId = 2 },
                ElementType.Digital, ElementDisplay.Binary, ElementFormats.None, 0, 1, false);
            int index = 0, count = 0;
            Assert.True(message.GetRawReference(1, ref index, ref count));
            Assert.Equal(new[] { 2, 1 }, new[] { index, count });
            Assert.Equal(LineStatus.Parity, message.GetRawValues(1).Status);
            Assert.Equal(5L, (long)message.GetParsedValue(1));

            DratedexObjectIdCollection ids = new DratedexObjectIdCollection();
            DratedexTypeDataCollection values = new DratedexTypeDataCollection();
            // Only the Digital and Analog elements are collected, in element order (points 2 then
            // 4); the Optional element is not.
            message.FindObjectValues(ids, values);
            Assert.Equal(new uint[] { 2, 4 }, new[] { ids[0].PointId, ids[1].PointId });
            Assert.Equal(new[] { 1L, 5L }, new[] { (long)values[0], (long)values[1] });

            TextWriter console = Console.Out;
            StringWriter dump = new StringWriter();
            // Dump writes to Console, so Console.Out is redirected into a StringWriter and
            // restored in finally even if Dump throws.
            Console.SetOut(dump);
            try { message.Dump(); }
            finally { Console.SetOut(console); }
            Assert.Contains("    1 0 1   Analog 5 4 Decimal None", dump.ToString());
            Assert.Contains("    1 64 2 1", dump.ToString());

            TSMessage copy = (TSMessage)message.Clone();
            Assert.Equal(new object[] { MessageType.Event, "m", true, 5, 3, 2 },
                new object[] { copy.MessageType, copy.Name, copy.CauseEvent, copy.ValueVector[0], copy.ParsedElements.Count, copy.RawElements.Count });
            // Clone gives the copy its own value vector and raw element objects, not shared
            // references.
            Assert.NotSame(message.ValueVector, copy.ValueVector);
            Assert.NotSame(message.RawElements[0], copy.RawElements[0]);
            Assert.Null(((MessageParsedElement)new MessageParsedElement().Clone()).ObjectId);
        }

        [Fact]
        public void MessageLookupsOutsideTheElementsFail()
        {
            TSMessage message = Message();
            int index = 0, count = 0;
            // An index outside the element lists gives null from the getters and false from the
            // setters and reference lookups, with no exception.
            Assert.Null(message.GetRawValues(2));
            Assert.Null(message.GetParsedValues(-1));
            Assert.Null(message.GetParsedValue(2));
            Assert.False(message.SetRawValues(2, 0, LineStatus.None));
            Assert.False(message.SetParsedValues(-1, ElementType.Data, null, null, ElementDisplay.Default, ElementFormats.None));
            Assert.False(message.GetRawReference(-1, ref index, ref count) || message.GetParsedReference(2, ref index, ref count));
        }

        [Fact]
        public void AppendWithAdjustPointsEarlierElementsAtTheNewCount()
        {
            TSMessage message = Message();
            // With adjust set, the element at the given index and every later one, including the
            // new one, take the new count: raw index 1 with count 2 gives 1, 2, 2, and parsed
            // index 1 with count 3 gives 1, 3, 3.
            message.AppendRaw(0x07, LineStatus.None, 1, 2, true);
            message.AppendParsed(5, new DratedexTypeData(7L), new DratedexObjectId(), ElementType.Data,
                ElementDisplay.Default, ElementFormats.None, 1, 3, true);
            Assert.Equal(new[] { 1, 2, 2, 1, 3, 3 }, new[] { message.RawElements[0].ReferenceCount, message.RawElements[1].ReferenceCount,
                message.RawElements[2].ReferenceCount, message.ParsedElements[0].ReferenceCount, message.ParsedElements[1].ReferenceCount,
                message.ParsedElements[2].ReferenceCount });
        }

        [Fact]
        public void MessageListsKeepTheNewestAndAnnounceSelection()
        {
            // Capacity 2 means the third Add drops the oldest message, so first is no longer
            // present.
            MessageCollection messages = new MessageCollection(2);
            TSMessage first = Message(), last = Message();
            messages.Add(first);
            messages.Add(Message());
            messages.Add(last);
            Assert.Equal(2, messages.Count);
            Assert.DoesNotContain(first, messages);
            TSMessageCollection copy = (TSMessageCollection)messages.Clone();
            Assert.NotSame(last, copy[1]);

            List<MessageSelectionChangedEventArgs> seen = new List<MessageSelectionChangedEventArgs>();
            messages.MessageCollectionSelectionChanged += (sender, e) => seen.Add(e);
            // Each SelectMessage raises one event carrying the offsets given; setting
            // SelectedMessage to null raises one more event with a null message.
            messages.SelectMessage(last, 1, 2, 3, 4);
            messages.SelectMessage(first, 5, 6);
            messages.SelectedMessage = null;
            Assert.Equal(new object[] { last, 1, 2, 3, 4, first, 5, 6, null },
                new object[] { seen[0].Message, seen[0].ParsedItem, seen[0].ParsedItemLen, seen[0].RawItemOffset, seen[0].RawItemOffsetLen,
                    seen[1].Message, seen[1].ParsedItem, seen[1].ParsedItemLen, seen[2].Message });
        }

        [Theory]
        [InlineData("Rtu/Master", "Master", 1, "Master", 1)]
        [InlineData("Rtu/Master", "Line", 5, "", int.MinValue)]
        [InlineData(null, "", 0, "", 0)]
        public void ComponentSplitsItsDualName(string name, string dualName, int index, string nameAtIndex, int dualIndex)
        {
            // "Rtu/Master" splits at the slash into two names. An index past the end gives "", and
            // a name not found gives int.MinValue. An unnamed component has one name, so "" is
            // found at 0.
            TSComponent component = new TSComponent();
            if (name != null)
                component.Name = name;
            Assert.Equal(nameAtIndex, component.GetDualName(index));
            Assert.Equal(dualIndex, component.GetDualIndex(dualName));
            Assert.Equal(name == null ? 1 : 2, component.GetNames().Length);
        }

        [Fact]
        public void ComponentRefusesNullDualName()
        {
            Assert.Throws<ArgumentNullException>(() => new TSComponent { Name = "A" }.GetDualIndex(null));
        }

        [Fact]
        public void QueriesAnnounceChangesAndSelection()
        {
            QueryCollection queries = new QueryCollection();
            List<string> seen = new List<string>();
            queries.QueryCollectionChanged += (sender, e) => seen.Add(e.Action + ":" + (e.Query == null ? "" : e.Query.Name));
            queries.QueryCollectionSelectionChanged += (sender, e) => seen.Add("select:" + (e.Query == null ? "" : e.Query.Name));
            // The list becomes c, a, b. Insert(5, c) is past the end and raises nothing. Removing
            // the selected a first clears the selection. AddRange raises one Add with no query,
            // and Clear clears the selection and then raises Refresh.
            TSQuery a = new TSQuery("a", "x"), b = new TSQuery("b", "y"), c = new TSQuery("c", "z");
            queries.Add(a);
            queries.Insert(1, b);
            queries.Insert(0, c);
            queries.Insert(5, c);
            queries.SelectedQuery = a;
            queries.RemoveAt(1);
            queries.Remove(b);
            queries.AddRange(new[] { a });
            queries.Clear();
            Assert.Equal(new[] { "Add:a", "Add:b", "Add:c", "select:a", "select:", "Remove:a", "Remove:b", "Add:", "select:", "Refresh:" }, seen);
            Assert.Empty(queries);
        }

        [Fact]
        public void StatisticsCountAndAnnounceEachChange()
        {
            TSStatisticCollection statistics = new TSStatisticCollection();
            List<StatisticItem> seen = new List<StatisticItem>();
            // Thirteen events: two increments, one set, one clear, and nine from Reset, one per
            // counter. The clone copies the counts but not the handler, so its increment adds
            // none.
            statistics.StatisticsChanged += (sender, e) => seen.Add(e.Statistic);
            StatisticItem item = StatisticItem.Timeouts;
            statistics.IncrementStatistic(item);
            statistics.IncrementStatistic(item);
            TSStatisticCollection copy = (TSStatisticCollection)statistics.Clone();
            statistics.SetStatistic(StatisticItem.MessagesSent, 7);
            Assert.Equal(new uint[] { 7, 2, 2 }, new[] { statistics.GetStatistic(StatisticItem.MessagesSent), statistics.GetStatistic(item), copy.GetStatistic(item) });
            statistics.Clear(item);
            Assert.Equal(0U, statistics.GetStatistic(item));
            statistics.Reset();
            Assert.Equal(new uint[9], statistics);
            Assert.Equal(13, seen.Count);
            copy.IncrementStatistic(item);
            Assert.Equal(13, seen.Count);
        }
    }
}
