/*
 * Exercises DratedexTypeData, a value that holds a signed, unsigned, real, text, digital, MCD or
 * byte-vector payload with a bit size, an optional extra unsigned value and a timestamp. The tests
 * cover its operators, ordering, explicit casts, Assign, sign extension, cloning, equality and XML
 * round trips, then DratedexPointData and the ordering, cloning and saving of DratedexObjectId.
 */
using System;
using System.Collections.Generic;
using BaseData;
using Xunit;

namespace Tests.BaseData
{
    public class ValueTests
    {
        static DratedexTypeData Digital(uint value) { return new DratedexTypeData(new DigitalData(value), 32); }
        static DratedexTypeData Mcd(uint status, uint change) { return new DratedexTypeData(new McdData(status, change), 64); }

        [Fact]
        public void OperatorsCombineValuesOfEachKind()
        {
            DratedexTypeData seven = new DratedexTypeData(7L), five = new DratedexTypeData(5UL), half = new DratedexTypeData(0.5);
            // Integer results take the left operand's kind: long 7 + ulong 5 gives long 12, ulong
            // 5 - long 2 gives ulong 3, while a double on either side gives a double, so 7 * 0.5
            // is 3.5 both ways. MCD operands work word by word: (1,2) ^ (3,2) gives (1^3, 2^2) =
            // (2, 0). Shifts keep the bit size, so 1 << 7 in 8 bits is 0x80 and reads as -128, and
            // 8.0 >> 2 divides by 4.
            object[,] cases =
            {
                { seven + five, 12L }, { five - new DratedexTypeData(2L), 3UL }, { seven * half, 3.5 }, { half * seven, 3.5 },
                { seven / new DratedexTypeData(2L), 3L }, { new DratedexTypeData(7.5) % five, 2.5 }, { five % new DratedexTypeData(3UL), 2UL },
                { new DratedexTypeData(0x0FL, 8) & new DratedexTypeData(0x3CUL), 0x0CL }, { Digital(1) | Digital(4), new DigitalData(5) },
                { Mcd(1, 2) ^ Mcd(3, 2), new McdData(2, 0) }, { Mcd(3, 3) & new DratedexTypeData(0x200000001UL), new McdData(1, 2) },
                { Mcd(1, 2) ^ new DratedexTypeData(0x300000001UL), new McdData(0, 1) }, { new DratedexTypeData(1L, 8) << 7, -128L }, { new DratedexTypeData(0x80UL, 8) >> 4, 8UL },
                { new DratedexTypeData(8.0) >> 2, 2.0 }, { Digital(1) << 4, new DigitalData(16) }, { ~new DratedexTypeData(0L, 8), -1L }, { ~five, ~5UL },
            };
            for (int i = 0; i < cases.GetLength(0); i++)
            {
                object data = ((DratedexTypeData)cases[i, 0]).Data;
                // Both the runtime type and the value of the payload must match the expected one.
                Assert.IsType(cases[i, 1].GetType(), data);
                Assert.Equal(cases[i, 1], data);
            }
            // A text operand gives null instead of throwing, but a null operand throws
            // ArgumentNullException.
            Assert.Null(new DratedexTypeData("text") + seven);
            Assert.Throws<ArgumentNullException>(() => seven + null);
        }

        [Fact]
        public void ValuesCompareAcrossKinds()
        {
            DratedexTypeData seven = new DratedexTypeData(7L), five = new DratedexTypeData(5UL), half = new DratedexTypeData(0.5);
            // Ordering compares by number across kinds: 0.5 < 5UL < 7L, and 7L is both >= 7.0 and
            // <= 7UL.
            Assert.True(five < seven && seven > five && half < five && five > half && seven >= new DratedexTypeData(7.0) && seven <= new DratedexTypeData(7UL));
            Assert.False(five > seven || seven < five || half > five);
            // Equality is stricter than ordering: 7L equals 7L but not 7UL, nor 7L with the extra
            // value 3UL.
            Assert.True(seven == new DratedexTypeData(7L) && seven != new DratedexTypeData(7UL) && seven != new DratedexTypeData(7L, 3UL));
            List<DratedexTypeData> list = new List<DratedexTypeData> { seven, half, five };
            // List.Sort goes through IComparable, so the mixed kinds sort as 0.5, 5, 7.
            list.Sort();
            Assert.Equal(new[] { half, five, seven }, list);
            Assert.Throws<ArgumentNullException>(() => seven.CompareTo(null));
        }

        [Fact]
        public void ConversionsReadEachKind()
        {
            Assert.Equal(0x200000001L, (long)Mcd(1, 2));
            // -1L read as ulong keeps every bit set.
            Assert.Equal(ulong.MaxValue, (ulong)new DratedexTypeData(-1L));
            Assert.Equal(5.0, (double)new DratedexTypeData(5UL));
            Assert.Equal("12", (string)new DratedexTypeData(12L));
            // An MCD with status 0 and change 1 reads as true; a digital zero reads as false.
            Assert.True((bool)Mcd(0, 1));
            Assert.False((bool)Digital(0));
            // A number cast to ByteVector gives null rather than a conversion.
            Assert.Null((ByteVector)new DratedexTypeData(1L));
            Assert.Equal(new McdData(1, 2), (McdData)new DratedexTypeData(0x200000001UL));
            // Casting an MCD to DigitalData keeps the status, 3, and drops the change, 4.
            Assert.Equal(new DigitalData(3), (DigitalData)Mcd(3, 4));
        }

        [Fact]
        public void AssignConvertsToTheHeldKind()
        {
            DratedexTypeData signed = new DratedexTypeData(0L, 8), unsigned = new DratedexTypeData(0UL), real = new DratedexTypeData(0.0);
            DratedexTypeData text = new DratedexTypeData("x"), digital = Digital(0), mcd = Mcd(0, 0), signedMcd = Mcd(0, 0);
            DratedexTypeData vector = new DratedexTypeData(new ByteVector());
            // Assign converts into the kind already held: 0xFF into 8 signed bits sign-extends to
            // -1, -1L into unsigned gives ulong.MaxValue, "2.5" parses into 2.5, and 12L becomes
            // the text "12".
            signed.Assign(0xFFUL);
            unsigned.Assign(-1L);
            real.Assign("2.5");
            text.Assign(12L);
            digital.Assign(5UL);
            // 0x200000001 splits into status 1 and change 2, whether passed as ulong or long.
            mcd.Assign(0x200000001UL);
            signedMcd.Assign(0x200000001L);
            vector.Assign(new ByteVector(new byte[] { 1, 2, 3 }));
            // Three assigned bytes give a DataSize of 24, so the size counts bits.
            Assert.Equal(new object[] { -1L, ulong.MaxValue, 2.5, "12", new DigitalData(5), new McdData(1, 2), new McdData(1, 2), 24 },
                new object[] { signed.Data, unsigned.Data, real.Data, text.Data, digital.Data, mcd.Data, signedMcd.Data, vector.DataSize });
            // Setting Data directly does no conversion: a long into a digital value throws
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => digital.Data = 5L);
        }

        /// <summary>
        /// Only bit size-1 acts as the sign: 0xFF in 8 bits gives -1, 0x7F stays positive, and
        /// 0x100, whose set bit lies past the 8 bits, is kept as 0x100.
        /// </summary>
        [Theory]
        [InlineData(0xFFL, 8, -1L)]
        [InlineData(0x7FL, 8, 0x7FL)]
        [InlineData(0x100L, 8, 0x100L)]
        [InlineData(-5L, 32, -5L)]
        public void ExtendsTheSignBitAlone(long value, int size, long expected)
        {
            Assert.Equal(expected, (long)new DratedexTypeData(value, size));
        }

        [Fact]
        public void CloneIsDeepAndEqualsWeighsQualityAndTime()
        {
            DratedexTypeData value = new DratedexTypeData(new DigitalData(3), 8, 7UL);
            value.Timestamp = new DratedexDateTime(new DateTime(2024, 5, 6, 7, 8, 9));
            DratedexTypeData copy = (DratedexTypeData)value.Clone();
            // Equals weighs the payload, the extra value and the timestamp: the clone matches, the
            // same payload without a timestamp does not, and 7UL against 8UL differ.
            Assert.True(value.Equals(copy));
            ((DigitalData)copy.Data).DataVector = 9;
            // Changing the clone's digital payload leaves the original at 3, so Clone copies the
            // payload object.
            Assert.Equal(new DigitalData(3), value.Data);
            Assert.False(value.Equals(new DratedexTypeData(new DigitalData(3), 8, 7UL)));
            Assert.False(new DratedexTypeData(3L, 7UL).Equals(new DratedexTypeData(3L, 8UL)));
        }

        [Fact]
        public void SavesAndLoadsEachKindAsXml()
        {
            DratedexTypeData stamped = new DratedexTypeData(-3L, 16, 5UL);
            stamped.Timestamp = new DratedexDateTime(new DateTime(2024, 5, 6, 7, 8, 9));
            // The stamped value shows the extra value and timestamp survive loading, along with
            // DataSize for each kind.
            foreach (DratedexTypeData value in new[] { stamped, new DratedexTypeData(9UL), new DratedexTypeData(1.25), new DratedexTypeData("text"), Digital(6), Mcd(1, 2) })
            {
                DratedexTypeData loaded = Xml.RoundTrip(value);
                Assert.True(value.Equals(loaded));
                Assert.Equal(value.DataSize, loaded.DataSize);
            }
            // The byte vector is checked through its bytes instead of Equals.
            DratedexTypeData bytes = Xml.RoundTrip(new DratedexTypeData(new ByteVector(new byte[] { 1, 2, 3 })));
            Assert.Equal(new byte[] { 1, 2, 3 }, ((ByteVector)bytes).Items);
        }

        [Fact]
        public void PointDataTakesTypeAndValueFromItsConstructor()
        {
            DratedexObjectId id = new DratedexObjectId(1, 2, 3, 4, PointType.Integer, 5);
            DateTime time = new DateTime(2024, 1, 2, 3, 4, 5);
            DratedexPointData point = new DratedexPointData(id, PointType.Float, 1.5f, 3UL, time);
            // The point type given to the constructor replaces the id's on the point's own id,
            // while the caller's id stays Integer.
            Assert.Equal(PointType.Float, point.PointId.PointType);
            Assert.Equal(PointType.Integer, id.PointType);
            // The float 1.5f is held as a double payload carrying the extra value and the
            // timestamp.
            Assert.True(new DratedexTypeData(1.5, 3UL) { Timestamp = new DratedexDateTime(time) }.Equals(point.PointData));
            // A long beyond 32 bits keeps its full value for an Integer point.
            Assert.Equal(5000000000L, (long)new DratedexPointData(id, PointType.Integer, 5000000000L).PointData);

            DratedexPointData copy = (DratedexPointData)point.Clone();
            copy.PointId.PointId = 9;
            copy.PointData.Assign(2.0);
            // Changes to the clone's id and data leave the original's PointId 5 and value 1.5.
            Assert.Equal(5u, point.PointId.PointId);
            Assert.Equal(1.5, (double)point.PointData);
        }

        [Fact]
        public void ObjectIdsCompareComponentByComponent()
        {
            DratedexObjectId id = new DratedexObjectId(1, 2, 3, 4, PointType.Integer, 5);
            DratedexObjectId same = (DratedexObjectId)id.Clone(), next = new DratedexObjectId(1, 2, 3, 4, PointType.Integer, 6);
            DratedexObjectId nextLine = new DratedexObjectId(2, 0, 0, 0, PointType.Boolean, 0);
            Assert.True(id == same && id.Equals((object)same) && id.GetHashCode() == same.GetHashCode() && id <= same && id >= same);
            // Ids order part by part, starting with LineId: next sorts after id by PointId 6
            // against 5, and nextLine sorts after both on LineId 2, though its other parts are
            // lower.
            Assert.True(id != next && id < next && next > id && next < nextLine);
            // The text lists every part except LineId.
            Assert.Equal("RtuId 2 GroupType 3 GroupId 4 PointType Integer PointId 5", id.ToString());
            same.SetValue(ObjectIdIndex.PointId, 7);
            Assert.Equal(7u, same.GetValue(ObjectIdIndex.PointId));
            Assert.Throws<ArgumentNullException>(() => id.CompareTo(null));

            DratedexObjectIdCollection ids = new DratedexObjectIdCollection { nextLine, next, id };
            DratedexObjectIdCollection copy = (DratedexObjectIdCollection)ids.Clone();
            List<DratedexObjectId> sorted = new List<DratedexObjectId>(copy);
            sorted.Sort(new DratedexObjectIdComparer());
            Assert.Equal(new[] { id, next, nextLine }, sorted);
            copy[0].LineId = 9;
            // The collection's Clone copies each id: changing LineId on the copy's first item,
            // nextLine, leaves the original at 2.
            Assert.Equal(2u, ids[0].LineId);
            Assert.Throws<ArgumentNullException>(() => new DratedexObjectIdComparer().Compare(null, id));
        }

        [Fact]
        public void ObjectIdSavesAsXml()
        {
            DratedexObjectId id = new DratedexObjectId { RtuId = 2, PointType = PointType.Float };
            Assert.Equal(id, Xml.RoundTrip(id));
            // A PointId never set loads back as DratedexObjectId.Any.
            Assert.Equal(DratedexObjectId.Any, Xml.RoundTrip(id).PointId);
        }
    }
}
