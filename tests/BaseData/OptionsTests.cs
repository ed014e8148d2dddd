/*
 * Checks that the option and protocol data objects keep their defaults, copy deeply through Clone
 * and come back intact after a save and load through XmlSerializer via Xml.RoundTrip. Each test
 * builds an object, changes a few members, then compares an array of expected values with an array
 * read from the copy or the loaded object, so one Assert.Equal covers several fields.
 */
using BaseData;
using BaseData.Dnp;
using Xunit;

namespace Tests.BaseData
{
    public class OptionsTests
    {
        [Fact]
        public void EntryKeepsDefaultsAndChangesThroughCloneAndXml()
        {
            TSEntry entry = new TSEntry();
            // The arrays compare item by item with object.Equals, so each boxed type must match:
            // 1200U only equals a uint BaudRate, and an int 1200 would fail.
            Assert.Equal(new object[] { 1200U, 2000U, DisplayFormat.Hex, -1, true, true },
                new object[] { entry.BaudRate, entry.ResponseTimeout, entry.RawFormat, entry.Year, entry.EchoControls, entry.ResetOnStart });
            entry.BaudRate = 9600;
            entry.HostName = "rtu";
            entry.Queries.Add(new TSQuery("all", "select *"));
            TSEntry copy = (TSEntry)entry.Clone();
            entry.Queries.Clear();
            // The copy, not the entry, is saved and loaded, so the query comes from the clone, and
            // ResetOnStart shows an untouched default survives loading.
            TSEntry loaded = Xml.RoundTrip(copy);
            Assert.Equal(new object[] { 9600U, "rtu", true, "all", "select *" },
                new object[] { loaded.BaudRate, loaded.HostName, loaded.ResetOnStart, loaded.Queries[0].Name, loaded.Queries[0].Query });
            Assert.Single(copy.Queries);
        }

        [Fact]
        public void SaveFileKeepsOptionsAndExchanges()
        {
            TSExchangeFileDef file = new TSExchangeFileDef();
            file.OptionData.Options.BaudRate = 19200;
            file.OptionData.PointInfo.AnalogHigh = 4000;
            file.OptionData.ProtocolDefaults.FirstAnalogPoint = 7;
            file.Exchanges.Add(new TSExchange { Name = "Poll", Frequency = 500 });
            file.Exchanges.Add(new ExchangeDnp(APFunction.Read) { Name = "Read" });
            TSExchangeFileDef loaded = Xml.RoundTrip(file);
            Assert.Equal(new object[] { 19200U, 4000, 7, 2 },
                new object[] { loaded.OptionData.Options.BaudRate, loaded.OptionData.PointInfo.AnalogHigh, loaded.OptionData.ProtocolDefaults.FirstAnalogPoint, loaded.Exchanges.Count });
            Assert.Equal(500U, loaded.Exchanges[0].Frequency);
            ExchangeDnp read = Assert.IsType<ExchangeDnp>(loaded.Exchanges[1]);
            Assert.Equal(new object[] { "Read", APFunction.Read, 2 }, new object[] { read.Name, read.APFunction, read.Items.Count });
        }

        [Fact]
        public void OptionDataClonesEachPartAndRaisesOptionsChanged()
        {
            TSOptionData data = new TSOptionData();
            data.Options.BaudRate = 4800;
            data.PortOptions.PortA = "/dev/ttyS0";
            data.LanOptions.Nic = "eth0";
            int raised = 0;
            // Counts each raising and checks the sender is the original object.
            data.OptionsChanged += (sender, e) => { Assert.Same(data, sender); raised++; };
            TSOptionData copy = (TSOptionData)data.Clone();
            copy.Options.BaudRate = 300;
            copy.PortOptions.PortA = "/dev/ttyS1";
            // Raising on the copy leaves the count at 0, so the original's handler does not reach
            // the clone.
            copy.OnRaiseChangedEvent();
            Assert.Equal(0, raised);
            data.OnRaiseChangedEvent();
            // The original keeps 4800 and its port after the copy changes them, and the copy keeps
            // the Nic it was cloned with.
            Assert.Equal(new object[] { 1, 4800U, "/dev/ttyS0", "eth0" },
                new object[] { raised, data.Options.BaudRate, data.PortOptions.PortA, copy.LanOptions.Nic });
            Assert.NotSame(data.PointInfo, copy.PointInfo);
            Assert.NotSame(data.ProtocolDefaults, copy.ProtocolDefaults);
        }

        [Fact]
        public void ProtocolDefinitionsSaveAndLoad()
        {
            TSProtocolDefinition definition = new TSProtocolDefinition { Name = "dnp", DisplayName = "DNP3 Serial", License = "L1" };
            definition.Components.Add(new TSComponent { Name = "Rtu/Master", WordsPer = 2 });
            definition.ForceErrors.Add(new TSForceError { Name = "Crc", ForceErrorValue = 3 });
            definition.Exchanges.Add(new TSExchange { Name = "Poll" });
            definition.PointInfo.PerAnalogInput = 16;
            definition.ProtocolDefaults.AnalogOutputHigh = 1023;
            // Assert.Single checks the loaded collection holds exactly one definition and returns
            // it.
            TSProtocolDefinitionCollection list = Xml.RoundTrip(new TSProtocolDefinitionCollection { definition });
            TSProtocolDefinition loaded = Assert.Single(list);
            Assert.Equal(new object[] { "dnp", "DNP3 Serial", "L1", "Rtu/Master", 2U, "Crc", 3U, "Poll", 16U, 1023 },
                new object[] { loaded.Name, loaded.DisplayName, loaded.License, loaded.Components[0].Name, loaded.Components[0].WordsPer,
                    loaded.ForceErrors[0].Name, loaded.ForceErrors[0].ForceErrorValue, loaded.Exchanges[0].Name,
                    loaded.PointInfo.PerAnalogInput, loaded.ProtocolDefaults.AnalogOutputHigh });
        }
    }
}
