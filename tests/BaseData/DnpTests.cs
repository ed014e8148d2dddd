/*
 * Tests the DNP3 model in BaseData.Dnp. It covers the bit fields packed into control, qualifier
 * and quality octets, and the resizing, cloning and XML round trip of application-layer objects
 * and of a column-built ExchangeDnp. It also covers how TSMessageDnp splits a flat list of parsed
 * elements into data-link, transport and application layers. A theory checks the attributes on
 * APObjectType that name each group's variation type, quality type and class. Parse builds the
 * element lists and marks the object header by giving it point id 0.
 */
using System;
using System.Linq;
using BaseData;
using BaseData.Dnp;
using BaseData.Messages;
using Xunit;
using DLFunction = BaseData.Iec101.DLFunction;

namespace Tests.BaseData
{
    public class DnpTests
    {
        [Fact]
        public void HeaderAndFlagOctetsReadAndWriteTheirFields()
        {
            // 0xC5 is 1100 0101: bit 7 is Fir, bit 6 Fin, bits 5 and 4 (Con and Uns) are clear,
            // and the low nibble is sequence 5. After the setters the octet is 1011 1001, the 0xB9
            // expected below.
            APControl ap = new APControl(0xC5);
            Assert.Equal(new object[] { true, true, false, false, (byte)5 }, new object[] { ap.Fir, ap.Fin, ap.Con, ap.Uns, ap.Sequence });
            ap.Fin = false; ap.Con = true; ap.Uns = true; ap.Sequence = 9;
            // 0x85 is 1000 0101: Fin is bit 7, Fir bit 6 and the sequence the low six bits;
            // setting Fir and sequence 0x3f gives 0xFF.
            TPControl tp = new TPControl(0x85);
            Assert.Equal(new object[] { true, false, (byte)5 }, new object[] { tp.Fin, tp.Fir, tp.Sequence });
            tp.Fir = true; tp.Sequence = 0x3f;
            // 0x28 splits into prefix code 2 in bits 6-4 and range code 8 in bits 3-0; the
            // expected result 0xCB has Reserved in bit 7, prefix 4 and range 0x0B.
            APQualifier q = new APQualifier(0x28);
            Assert.Equal(new object[] { ObjectPrefixCode.Index2, RangeSpecifierCode.Single16 }, new object[] { q.PrefixCode, q.RangeCode });
            q.PrefixCode = ObjectPrefixCode.Object1; q.RangeCode = RangeSpecifierCode.Variable; q.Reserved = true;
            // Starting from 0xff, setting Quality to Online leaves 0xC1 for BIQuality, 0xE1 for
            // DosQuality, 0x81 for BCQuality and AIQuality, and 0xF1 for AosQuality, so each
            // setter rewrites a different set of bits.
            Assert.Equal(new byte[] { 0xB9, 0xFF, 0xCB, 0x17, 0xA0, 0x10, 0xC1, 0xE1, 0x81, 0x81, 0xF1, 0x40 }, new byte[] {
                ap, tp, q, APQualifier.SF18, new BIQuality(true, APObjDIQualities.Chatter), new DosQuality(false, APObjDosQualities.LocalForced),
                new BIQuality(0xff) { Quality = APObjDIQualities.Online }, new DosQuality(0xff) { Quality = APObjDosQualities.Online },
                new BCQuality(0xff) { Quality = APObjPIQualities.Online }, new AIQuality(0xff) { Quality = APObjAIQualities.Online },
                new AosQuality(0xff) { Quality = APObjAosQualities.Online }, new BCQuality(APObjPIQualities.ReferenceCheck) });
            // Getters leave bits out: 0xC1 on a BCQuality drops bit 7, and 0xff on an AosQuality
            // keeps only 0x0f, while bit 7 of a DosQuality reads as State.
            Assert.Equal(new object[] { true, APObjPIQualities.ReferenceCheck | APObjPIQualities.Online, APObjAIQualities.ReferenceCheck, (APObjAosQualities)0x0f },
                new object[] { new DosQuality(0x80).State, new BCQuality(0xC1).Quality, new AIQuality(0xC0).Quality, new AosQuality(0xff).Quality });
            // The setters mask the sequence: 17 & 0x0F = 1 gives 0xC1, and 65 & 0x3F = 1 gives
            // 0x81.
            Assert.Equal(new byte[] { 0xC1, 0x81 }, new byte[] { new APControl(0xC0) { Sequence = 17 }, new TPControl(0x80) { Sequence = 65 } });
        }

        [Fact]
        public void APObjectResizesItsIndexAndPointsClonesAndRoundTrips()
        {
            // With qualifier SF28, Range1 3 and Range2 0, the object is expected to start with
            // three index slots, so Index[2] exists.
            DnpAPObject obj = new DnpAPObject(APObjectType.Binary, 2, APQualifier.SF28, 3, 0);
            obj.Index[2] = 12;
            obj.Value.Add(new DratedexTypeData(5L));
            obj.PointDataVector.Add(new DratedexPointData(new DratedexObjectId(1, 2, 1, 1, PointType.Boolean, 5), PointType.Boolean, 5u));
            // ResizePointData fills up to three points and numbers the added ones on from the
            // first point's id 5, giving 6 and 7.
            obj.ResizePointData();
            Assert.Equal(new[] { 0, 0, 12 }, obj.Index);
            Assert.Equal(new uint[] { 5, 6, 7 }, obj.PointDataVector.Select(p => p.PointId.PointId));
            obj.Range1 = 2;
            // Lowering Range1 to 2 and resizing both lists trims the index and the points to two
            // entries each.
            obj.ResizeIndex();
            obj.ResizePointData();
            Assert.Equal(new[] { 0, 0 }, obj.Index);
            Assert.Equal(2, obj.PointDataVector.Count);

            DnpAPObject copy = (DnpAPObject)obj.Clone();
            copy.Index[0] = 9;
            copy.PointDataVector[0].PointId.PointId = 9;
            copy.Qualifier.RangeCode = RangeSpecifierCode.Single16;
            // The original keeps index 0, point id 5 and qualifier 0x27, so Clone gives the copy
            // its own index, point ids and qualifier.
            Assert.Equal(new object[] { 0, 5u, (byte)0x27 }, new object[] { obj.Index[0], obj.PointDataVector[0].PointId.PointId, (byte)obj.Qualifier });

            DnpAPObject loaded = Xml.RoundTrip(obj);
            // The XML round trip keeps group, variation, qualifier, Range1 and the first value.
            Assert.Equal(new object[] { APObjectType.Binary, 2, (byte)0x27, 2u, 5L }, new object[] { loaded.GroupType, loaded.Variation, (byte)loaded.Qualifier, loaded.Range1, (long)loaded.Value[0] });
            Assert.Equal(obj.Index, loaded.Index);

            DnpAPObject unknown = new DnpAPObject(APObjectType.Binary, 1, APQualifier.SS8, 2, 3);
            unknown.ResizePointData();
            // Without seed points, the two points expected for start 2 and stop 3 all carry
            // DratedexObjectId.Any.
            Assert.Equal(new[] { DratedexObjectId.Any, DratedexObjectId.Any }, unknown.PointDataVector.Select(p => p.PointId.PointId));
        }

        [Fact]
        public void DnpExchangeBuiltByColumnsClonesAndRoundTripsInAFile()
        {
            ExchangeDnp exchange = new ExchangeDnp(APFunction.Read);
            exchange.Name = "poll";
            // The exchange is described column by column, and entry i of each column belongs to
            // object i; the second object's index later reads 4 from APObjIndex[1].
            exchange.APObject = new LongCollection { 30, 20 };
            exchange.APVariation = new LongCollection { 2, 1 };
            exchange.APQualifier = new LongCollection { 0x00, 0x17 };
            exchange.APRange1 = new LongCollection { 0, 1 };
            exchange.APRange2 = new LongCollection { 9 };
            exchange.APObjValue = new DratedexTypeDataVectorCollection { new DratedexTypeDataCollection(), new DratedexTypeDataCollection { new DratedexTypeData(7L) } };
            exchange.APObjIncrement = new DratedexTypeDataVectorCollection { new DratedexTypeDataCollection(), new DratedexTypeDataCollection { new DratedexTypeData(1L) } };
            exchange.APObjIndex = new LongVectorCollection { new LongCollection(), new LongCollection { 4 } };
            // AddObject appends a third object, which shows up as group 60 in APObject.
            exchange.AddObject(new DnpAPObject(APObjectType.Class, 1, APQualifier.All));
            exchange.Values[0] = 4;
            Assert.Equal(new[] { 30, 20, 60 }, exchange.APObject);
            // APRange2 started as {9} for two objects; the expected {9, 0, 0} shows the missing
            // entries filled with 0.
            Assert.Equal(new[] { 9, 0, 0 }, exchange.APRange2);

            ExchangeDnp copy = (ExchangeDnp)exchange.Clone();
            copy.APObjects[1].Index[0] = 8;
            // The original's second object keeps index 4 after the copy is edited, so the clone's
            // objects are separate.
            Assert.Equal(4, exchange.APObjects[1].Index[0]);

            TSExchangeFileDef file = new TSExchangeFileDef();
            file.Exchanges.Add(exchange);
            ExchangeDnp loaded = (ExchangeDnp)Xml.RoundTrip(file).Exchanges[0];
            // Only Values[0] was set, so the other two slots come back as int.MinValue; a fresh
            // ExchangeDnp also has three Values.
            Assert.Equal(new[] { 4, int.MinValue, int.MinValue }, loaded.Values);
            Assert.Equal(3, new ExchangeDnp().Values.Count);
            Assert.Equal(new object[] { "poll", APFunction.Read, exchange.DLControl, 2 }, new object[] { loaded.Name, loaded.APFunction, loaded.DLControl, loaded.Items.Count });
            Assert.Equal(exchange.APObject.Concat(exchange.APVariation).Concat(exchange.APQualifier).Concat(exchange.APRange1).Concat(exchange.APRange2),
                loaded.APObject.Concat(loaded.APVariation).Concat(loaded.APQualifier).Concat(loaded.APRange1).Concat(loaded.APRange2));
            Assert.Equal(new object[] { 7L, 1L, 4 }, new object[] { (long)loaded.APObjValue[1][0], (long)loaded.APObjIncrement[1][0], loaded.APObjIndex[1][0] });
        }

        [Fact]
        public void AuthenticationOptionsKeepAMaxErrorCountOf1000ThroughXml()
        {
            Assert.Equal(1000u, Xml.RoundTrip(new DnpSecureAuthenticationOptions { MaxErrorCount = 1000 }).MaxErrorCount);
        }

        /// <summary>
        /// Each value becomes a one-element Data entry at position i. The entry at headerAt gets
        /// point id 0 and the rest get DratedexObjectId.Any, so -1 marks no header at all.
        /// </summary>
        static TSMessageDnp Parse(MessageDirection direction, int headerAt, params ulong[] values)
        {
            TSMessage msg = new TSMessage { Direction = direction };
            for (int i = 0; i < values.Length; i++)
                msg.ParsedElements.Add(new MessageParsedElement(ElementType.Data, ElementDisplay.Default, ElementFormats.None, new DratedexTypeData(values[i]),
                    new DratedexObjectId { PointId = i == headerAt ? 0u : DratedexObjectId.Any }, i, 1));
            return new TSMessageDnp(msg);
        }

        [Fact]
        public void ParsedResponseReadsAsLayersAndClones()
        {
            // The 15 values are 0x0564, control 0x44, length 14, destination 1, source 3,
            // transport 0xC2, then 129, 0xC3 and indications 0x0090, then the header at element 9:
            // group 30, variation 1, qualifier 0x01, ranges 0 and 9, and one value 55.
            TSMessageDnp dnp = Parse(MessageDirection.SlaveMaster, 9, 0x0564, 0x44, 14, 1, 3, 0xC2, 129, 0xC3, 0x0090, 30, 1, 0x01, 0, 9, 55);
            DnpAPObject obj = dnp.Application.Objects.Single();
            Assert.Equal(new object[] { false, true, DLFunction.ReqUserData, 14u, 1u, 3u, true, true, (byte)2 }, new object[] {
                dnp.DataLink.Control.Dir, dnp.DataLink.Control.Prm, dnp.DataLink.Control.Function, dnp.DataLink.Length, dnp.DataLink.DestinationAddress,
                dnp.DataLink.SourceAddress, dnp.Transport.Control.Fin, dnp.Transport.Control.Fir, dnp.Transport.Control.Sequence });
            Assert.Equal(new object[] { APFunction.Response, (byte)3, Indications.DevRestart | Indications.TimeSynch, APObjectType.Analog, 1, 0u, 9u }, new object[] {
                dnp.Application.Function, dnp.Application.Control.Sequence, dnp.Application.Indications, obj.GroupType, obj.Variation, obj.Range1, obj.Range2 });

            TSMessageDnp copy = (TSMessageDnp)dnp.Clone();
            copy.DataLink.Control.Prm = false;
            copy.Transport.Control.Sequence = 0;
            copy.Application.Objects[0].Range2 = 1;
            // The copy keeps all 15 elements, and editing its layers leaves the original's Prm,
            // transport sequence and Range2 unchanged.
            Assert.Equal(new object[] { 15, true, (byte)2, 9u }, new object[] {
                copy.ParsedElements.Count, dnp.DataLink.Control.Prm, dnp.Transport.Control.Sequence, obj.Range2 });
        }

        /// <summary>
        /// The qualifier's range code picks the ranges: 0x00 reads start 4 and stop 7, 0x07 reads a
        /// single count of 4, and 0x06 reads none.
        /// </summary>
        [Theory]
        [InlineData(0x00, 4u, 7u)]
        [InlineData(0x07, 4u, 0u)]
        [InlineData(0x06, 0u, 0u)]
        public void RequestObjectHeaderTakesTheRangesItsQualifierNames(int qualifier, uint range1, uint range2)
        {
            DnpAPObject obj = Parse(MessageDirection.MasterSlave, 8, 0x0564, 0xC4, 11, 3, 1, 0xC0, 1, 0xC0, 1, 2, (ulong)qualifier, 4, 7).Application.Objects.Single();
            Assert.Equal(new object[] { APObjectType.Binary, 2, range1, range2 }, new object[] { obj.GroupType, obj.Variation, obj.Range1, obj.Range2 });
        }

        [Theory]
        [InlineData(0)]
        [InlineData(2)]
        [InlineData(5)]
        public void ShortMessageClonesWithTheLayersItHas(int count)
        {
            // With count zero-valued elements, layers exist only as far as the elements reach:
            // data-link control for more than one, transport for five or more, and its control and
            // the application layer only past five.
            TSMessageDnp copy = (TSMessageDnp)Parse(MessageDirection.MasterSlave, -1, new ulong[count]).Clone();
            Assert.Equal(new[] { count > 1, count >= 5, count > 5, count > 5 }, new[] { copy.DataLink.Control != null, copy.Transport != null, copy.Transport?.Control != null, copy.Application != null });
        }

        [Theory]
        [InlineData(APObjectType.BinaryCounter, typeof(APObj20Var), typeof(APObjPIQualities), GroupClass.Static)]
        [InlineData(APObjectType.FrozenCounter, typeof(APObj21Var), typeof(APObjPIQualities), GroupClass.Static)]
        [InlineData(APObjectType.BinaryCounterException, typeof(APObj22Var), typeof(APObjPIQualities), GroupClass.Event)]
        [InlineData(APObjectType.Float, typeof(APObj100Var), null, GroupClass.Static)]
        [InlineData(APObjectType.Bcd, typeof(APObj101Var), null, GroupClass.Static)]
        [InlineData(APObjectType.UnsignedInteger, typeof(APObj102Var), null, GroupClass.Static)]
        [InlineData(APObjectType.OctetString, typeof(APObj110Var), null, GroupClass.Static)]
        [InlineData(APObjectType.OctetStringException, typeof(APObj111Var), null, GroupClass.Event)]
        [InlineData(APObjectType.VirtualTerminal, typeof(APObj112Var), null, GroupClass.Static)]
        [InlineData(APObjectType.VirtualTerminalException, typeof(APObj113Var), null, GroupClass.Event)]
        [InlineData(APObjectType.Authentication, typeof(APObj120Var), null, GroupClass.Info)]
        [InlineData(APObjectType.Binary, typeof(APObj1Var), typeof(APObjDIQualities), GroupClass.Static)]
        [InlineData(APObjectType.AnalogOutputEvent, typeof(APObj42Var), typeof(APObjAosQualities), GroupClass.Event)]
        [InlineData(APObjectType.AnalogDeadBand, typeof(APObj34Var), null, GroupClass.Static)]
        [InlineData((APObjectType)7, null, null, GroupClass.Static)]
        public void CatalogueNamesEachGroupsVariationQualityAndClass(APObjectType group, Type variation, Type quality, GroupClass groupClass)
        {
            // Lookups go by member name; for (APObjectType)7, whose ToString is "7", the test
            // expects no variation or quality type and the Static class.
            Type type = typeof(APObjectType);
            Assert.Equal(new object[] { variation, quality, groupClass }, new object[] {
                Attributes.VariationAttribute(type, group.ToString()), Attributes.QualityAttribute(type, group.ToString()), Attributes.GroupClassAttribute(type, group.ToString()) });
        }
    }
}
