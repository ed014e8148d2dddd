/*
 * Checks the IEC 60870-5 octet types, each of which packs protocol fields into a byte or a wider
 * integer and converts both ways. Control, VSQ, COT, command, qualifier and quality octets are
 * built from fields and compared as bytes, and read back from bytes into fields. It also builds
 * 101, 104 and 103 exchanges, checks that Clone detaches the copy's objects from the original, and
 * round-trips all three through an XML exchange file. The 103 GIN and GDD values are packed,
 * unpacked and converted from null.
 */
using System.Linq;
using BaseData;
using BaseData.Iec101;
using BaseData.Iec104;
using Xunit;
using Gdd = BaseData.Iec103.Gdd;
using GenericDataType = BaseData.Iec103.GenericDataType;
using Gin = BaseData.Iec103.Gin;
using Kod = BaseData.Iec103.Kod;

namespace Tests.BaseData
{
    public class IecTests
    {
        [Fact]
        public void OctetsReadAndWriteTheirFields()
        {
            IecDLControl dl = new IecDLControl(false, true, true, true, DLFunction.ReqUserDataConfirm);
            dl.Res = true;
            // The implicit conversion to byte packs every field; with Res set the byte is 0xF3 and
            // without it 0x73, so Res is the top bit.
            byte withRes = dl;
            dl.Res = false;
            Assert.Equal(new object[] { (byte)0xF3, true, (byte)0x73 }, new object[] { withRes, dl.Fcb, (byte)dl });
            Cot cot = new Cot(0xC7);
            IecDLControl secondary = new IecDLControl(0x3A);
            // Vsq(0x85) reads SQ from the top bit and Number from the rest, giving true and 5.
            Assert.Equal(new object[] { true, true, Cause.ActivationConfirmation, false, true, true, DLFunction.ReqClass1, true, (byte)5 }, new object[] {
                cot.Test, cot.PN, cot.Cause, secondary.Prm, secondary.Acd, secondary.Dfc, secondary.Function, new Vsq(0x85).SQ, new Vsq(0x85).Number });
            cot.Cause = Cause.RequestCounterGroup;
            // Each octet converts to a byte. Vsq(true, 3) gives 0x83, and Vsq(false, 0xff) gives
            // 0x7F, so the number is cut to seven bits. Bcr(7, CY) gives 0x27, the count in the
            // low bits and CY as 0x20.
            Assert.Equal(new byte[] { 0x99, 0x83, 0x7F, 0xE6, 0x46, 0x85, 0x0A, 0x85, 0x85, 0xC4, 0xC1, 0x27, 0x0A, 0x82 }, new byte[] {
                new IecDLControl(true, false, true, DLFunction.RspNoData), new Vsq(true, 3), new Vsq(false, 0xff), cot, new Cot(true, Cause.Activation),
                new Sco(Scs.On, new Qoc(QU.Short, SE.Select)), new Rco(Rcs.Higher, new Qoc(QU.Long, SE.Execute)), new Qos(5, SE.Select),
                new Qcc(Rqt.General, Frz.FreezeReset), new Qpm(Kpa.HighLimit, Lpc.Change, Pop.NoOperation), new Siq(Spi.On, SDQualities.IV | SDQualities.NT),
                new Bcr(7, BcrQualities.CY), new Sep(ES.On, Qdp.EI), new Coi(CoiCause.RemoteReset, CoiLocalParameter.Changed) });
            Dco dco = new Dco(0x86);
            Qcc qcc = new Qcc(0xC1);
            // Reading 0xFF back, Bcr keeps the low five bits as SQ (31) and the top three as
            // quality (0xE0).
            Bcr bcr = new Bcr(0xff);
            Sep sep = new Sep(0xff);
            Coi coi = new Coi(0x81);
            Assert.Equal(new object[] { Dcs.On, QU.Short, SE.Select, (byte)5, Rqt.Group1, Frz.Reset, Spi.On, (SDQualities)0xF0, Dpi.On, QdsQualities.IV | QdsQualities.OV,
                31u, (BcrQualities)0xE0, ES.Indeterminate, (Qdp)0xF8, CoiCause.LocalManual, CoiLocalParameter.Changed }, new object[] {
                dco.Dcs, dco.Qoc.QU, dco.Qoc.SE, new Qos(0x85).QL, qcc.Rqt, qcc.Frz, new Siq(0xF1).Spi, new Siq(0xF1).Quality, new Diq(0xF2).Dpi, new Qds(0x81).Quality,
                bcr.SQ, bcr.Quality, sep.ES, sep.Qdp, coi.Cause, coi.LocalParameters });
        }

        [Theory]
        [InlineData(Cause.GeneralCounterRequest)]
        [InlineData(Cause.RequestCounterGroup)]
        public void CauseKeepsItsValueThroughXml(Cause cause)
        {
            // Xml.RoundTrip must give back the same Cause for each of these values.
            Assert.Equal(cause, Xml.RoundTrip(cause));
        }

        [Fact]
        public void IecExchangesBuildCloneAndRoundTripInAFile()
        {
            ExchangeIec iec = new ExchangeIec(TypeIdentification.M_ME_NA_1, new Vsq(false, 1), new Cot(Cause.Spontaneous));
            iec.AddObject(new IecAPObject(new DratedexTypeData(5L), new DratedexTypeData(1L), 100));
            iec.Values[0] = 3;
            ExchangeIec104 iec104 = new ExchangeIec104(ControlFormat.UFormat, UFormatTypes.StartDTAct);
            ExchangeIec103 iec103 = new ExchangeIec103 { APFun = 254, APInf = 244, APNog = 2, APGin = 0x0302 };
            iec103.APGenericDataCollection.Add(new IecAPGenericData(new Gin(1, 2), Kod.ActualValue, new Gdd(GenericDataType.UI, 2, 1, false), new DratedexTypeData(9L)));

            // Changing the clones' address, group and entry must leave the originals unchanged,
            // which the first values in the next assertion confirm.
            ExchangeIec copy = (ExchangeIec)iec.Clone();
            copy.APObjects[0].Address = 1;
            ExchangeIec103 copy103 = (ExchangeIec103)iec103.Clone();
            copy103.Gin.Group = 9;
            copy103.APGenericDataCollection[0].Gin.Entry = 9;
            Assert.Equal(new object[] { 100, (byte)2, (ushort)0x0302, 0x0201, 7u }, new object[] {
                iec.APObjectAddress[0], copy103.APNog, iec103.APGin, iec103.APGinCollection[0], ((ExchangeIec104)iec104.Clone()).DL104Control });

            TSExchangeFileDef file = new TSExchangeFileDef();
            file.Exchanges.AddRange(new TSExchange[] { iec, iec104, iec103 });
            // The file holds all three exchange kinds in one collection, and each comes back as
            // its own type in the same order.
            TSExchangeCollection loaded = Xml.RoundTrip(file).Exchanges;
            ExchangeIec loadedIec = (ExchangeIec)loaded[0];
            ExchangeIec103 loaded103 = (ExchangeIec103)loaded[2];
            // Values comes back with six entries: the 3 set before saving, followed by five
            // int.MinValue entries.
            Assert.Equal(new[] { 3 }.Concat(Enumerable.Repeat(int.MinValue, 5)), loadedIec.Values);
            Assert.Equal(new object[] { TypeIdentification.M_ME_NA_1, (byte)1, Cause.Spontaneous, true, 5L, 1L, 100, 7u, 6 }, new object[] {
                loadedIec.TypeIdentification, loadedIec.APVsq, loadedIec.Cot.Cause, loadedIec.DLControls.Fcv, (long)loadedIec.APObjectData[0],
                (long)loadedIec.APObjectIncrement[0], loadedIec.APObjectAddress[0], ((ExchangeIec104)loaded[1]).DL104Control, loaded103.Values.Count });
            Assert.Equal(new object[] { 254, 244, (byte)2, (ushort)0x0302, 0x0201, (int)Kod.ActualValue, 0x010203, 9L }, new object[] {
                loaded103.APFun, loaded103.APInf, loaded103.APNog, loaded103.APGin, loaded103.APGinCollection[0], loaded103.APKodCollection[0],
                loaded103.APGddCollection[0], (long)loaded103.APGidCollection[0] });
        }

        [Fact]
        public void GinAndGddPackTheirFields()
        {
            // Gin(0x0302) unpacks to group 2 in the high byte and entry 3 in the low byte.
            Gin gin = new Gin(0x0302);
            Gdd gdd = new Gdd(0x00850403);
            Assert.Equal(new object[] { (byte)2, (byte)3, GenericDataType.UI, (byte)4, (byte)5, true }, new object[] {
                gin.Group, gin.Entry, gdd.DataType, gdd.DataSize, gdd.Number, gdd.Cont });
            // Cont is bit 0x80 of the third byte: packing with Cont true gives 0x00850403 and
            // false gives 0x00050403. A null Gin or Gdd converts to 0.
            Assert.Equal(new object[] { (ushort)0x0302, 0x00850403u, 0x00050403u, (ushort)0, 0u }, new object[] {
                (ushort)new Gin(2, 3), (uint)new Gdd(GenericDataType.UI, 4, 5, true), (uint)new Gdd(GenericDataType.UI, 4, 5, false), (ushort)(Gin)null, (uint)(Gdd)null });
            Assert.Equal(0x00850403u, Gdd.ToValue(gdd));
        }
    }
}
