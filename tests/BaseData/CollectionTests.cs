/*
 * Tests BaseData collection types: the change events of ListCollection and its bounded form that
 * drops its oldest item; deep cloning of nested and item collections; byte conversion of device
 * attribute variations; tool strip layout comparison and XML round trip; and deep cloning of
 * protocol nodes. Log turns each Changed event into a string, so a test can compare the whole
 * sequence at once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseData;
using BaseData.Dnp;
using Xunit;

namespace Tests.BaseData
{
    public class CollectionTests
    {
        static List<string> Log(ListCollection<string> list)
        {
            List<string> log = new List<string>();
            // An entry is the change type, the item and, when OldItem is set, " for " followed by
            // it; a null Item adds nothing, which leaves entries such as "Refresh ".
            list.Changed += (sender, e) => log.Add(e.ChangeType + " " + e.Item + (e.OldItem == null ? "" : " for " + e.OldItem));
            return log;
        }

        [Fact]
        public void ChangedReportsEachChange()
        {
            ListCollection<string> list = new ListCollection<string>();
            List<string> log = Log(list);
            list.Add("b");
            list.Insert(0, "a");
            list[1] = "c";
            list.Remove("a");
            list.AddRange(new[] { "e", "d" });
            list.Sort();
            list.InsertRange(0, new[] { "x" });
            list.RemoveRange(0, 1);
            // Traced: [b], [a,b], [a,c], [c], [c,e,d], sorted to [c,d,e], then [x,c,d,e], and
            // removing index 0 gives [c,d,e].
            Assert.Equal(new[] { "c", "d", "e" }, list.ToArray());
            list.Clear();
            // Replacing by index logs Added with the replaced item, while AddRange, Sort,
            // InsertRange and RemoveRange each log one Refresh.
            Assert.Equal(new[] { "Added b", "Added a", "Added c for b", "Removed a", "Refresh ", "Refresh ", "Refresh ", "Refresh ", "Cleared " }, log);
            // Equality is expected to compare elements in order, with null elements matching each
            // other.
            Assert.True(new ListCollection<string>(new[] { "a", "b" }).Equals(new ListCollection<string>(new[] { "a", "b" })));
            Assert.False(new ListCollection<string>(new[] { "a", "b" }).Equals(new ListCollection<string>(new[] { "b", "a" })));
            Assert.True(new ListCollection<string>(new[] { null, "b" }).Equals(new ListCollection<string>(new[] { null, "b" })));
        }

        [Fact]
        public void BoundedAddDropsTheOldestAsOneUpdate()
        {
            ListCollection<string> list = new ListCollection<string>(2);
            list.Add("a");
            list.Add("b");
            // The log is attached after the list is filled, so only the overflowing Add is
            // recorded.
            List<string> log = Log(list);
            list.Add("c");
            Assert.Equal(new[] { "b", "c" }, list);
            Assert.Equal(new[] { "LockUpdate ", "Removed a", "Added c", "UnlockUpdate " }, log);
        }

        [Fact]
        public void ItemCollectionsCloneTheirItems()
        {
            DratedexTypeDataVectorCollection vectors = new DratedexTypeDataVectorCollection { new DratedexTypeDataCollection { new DratedexTypeData(new DigitalData(1), 8) } };
            DratedexTypeDataVectorCollection vectorsCopy = (DratedexTypeDataVectorCollection)vectors.Clone();
            ((DigitalData)vectorsCopy[0][0].Data).DataVector = 2;
            Assert.Equal(new DigitalData(1), vectors[0][0].Data);

            LongVectorCollection longs = new LongVectorCollection { new LongCollection(2) };
            LongVectorCollection longsCopy = (LongVectorCollection)longs.Clone();
            longsCopy[0][0] = 5;
            // new LongCollection(2) is expected to hold two int.MinValue entries, and editing the
            // clone leaves them as they were.
            Assert.Equal(new[] { int.MinValue, int.MinValue }, longs[0]);

            ByteCollection bytes = new ByteCollection(2);
            ((ByteCollection)bytes.Clone()).Add(1);
            StringCollection strings = new StringCollection(new[] { "a" });
            ((StringCollection)strings.Clone()).Add("b");
            // Adding to each clone leaves the original two zero bytes and the single string
            // unchanged.
            Assert.Equal(new byte[] { 0, 0 }, bytes);
            Assert.Equal(new[] { "a" }, strings);
        }

        [Fact]
        public void DeviceAttributeVariationsConvertToAndFromBytes()
        {
            // The bytes read as pairs of variation and writable octet: (1,1), (249,0), (3,7). Any
            // nonzero writable octet means true, and writing back emits it as 1.
            DeviceAttributeVariationCollection variations = new DeviceAttributeVariationCollection(new ByteVector(new byte[] { 1, 1, 249, 0, 3, 7 }));
            Assert.Equal(new[] { APObj0Var.BufferOverflow, APObj0Var.Set, APObj0Var.ConfigCorrupt }, variations.Select(v => v.Variation).ToArray());
            Assert.Equal(new[] { true, false, true }, variations.Select(v => v.Writable));
            Assert.Equal(new byte[] { 1, 1, 249, 0, 3, 1 }, DeviceAttributeVariationCollection.ToByteVector(variations).Items);
            // A lone byte cannot form a pair and is expected to throw.
            Assert.Throws<ArgumentOutOfRangeException>(() => new DeviceAttributeVariationCollection(new ByteVector(new byte[] { 1 })));
        }

        [Fact]
        public void ToolStripLayoutComparesAndSavesAsXml()
        {
            ToolStrip strip = new ToolStrip { Name = "main", Location = new Point(10, 20) };
            ToolStripInfo info = new ToolStripInfo(strip), other = new ToolStripInfo { Name = "edit", Location = new Point(10, 5) };
            Assert.True(info.Equals(new ToolStripInfo(strip)) && info == new ToolStripInfo(strip) && !info.Equals(other));
            // Ordering is expected by Location.X first and then Y: (10,5) < (10,20) and (3,50) <
            // (10,5).
            Assert.True(other < info && info > other && new ToolStripInfo { Location = new Point(3, 50) } < other);

            ToolStripInfoPanel panel = new ToolStripInfoPanel("Top");
            panel.Rows.Add(new List<ToolStripInfo> { info, other });
            ToolStripInfoPanel loaded = Xml.RoundTrip(new ToolStripInfoPanelCollection { panel })[0];
            Assert.Equal("Top", loaded.Name);
            Assert.Equal(new[] { "main", "edit" }, loaded.Rows[0].ConvertAll(i => i.Name));
            // Offset comes back as each strip's Location.X, which is 10 for both strips.
            Assert.Equal(new[] { 10, 10 }, loaded.Rows[0].ConvertAll(i => i.Offset));
        }

        [Fact]
        public void ProtocolNodesCloneDeeply()
        {
            LongCollection masks = new LongCollection { 0x0F };
            // Arguments map in order to the properties checked below; the message is the third
            // argument and the masks come right after FieldIndex.
            TSProtocolNodeItem node = new TSProtocolNodeItem(ProtocolNodeItemTypes.None, 2, new TSMessage(), 1, 2, 3u, 8, 1, masks, 4, 5, 6u);
            TSProtocolNodeItemCollection nodes = new TSProtocolNodeItemCollection { node };
            TSProtocolNodeItem copy = ((TSProtocolNodeItemCollection)nodes.Clone())[0];
            Assert.Equal(new object[] { ProtocolNodeItemTypes.None, 2, 1, 2, 3u, 8, 1, 4, 5, 6u },
                new object[] { copy.ItemNodeType, copy.ItemIndent, copy.ParsedEntry, copy.ParsedEntryLength, copy.ParsedEntryType, copy.FieldSize, copy.FieldIndex, copy.RawEntry, copy.RawEntryLength, copy.ValueOffset });
            copy.FieldMasks.Add(0xF0);
            Assert.Equal(new[] { 0x0F }, node.FieldMasks);
            Assert.NotSame(node.Message, copy.Message);
        }
    }
}
