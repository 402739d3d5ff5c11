/*
 * Checks the contract constants singleton and the XML shape of its payload types. Write serializes
 * a payload and parses it into an XElement so element and attribute names can be inspected, and
 * Read turns that element back into the type, so each round-trip test checks both the written XML
 * and the values read back. One test races two threads against a reset singleton to check that Get
 * never returns an instance before its fields are set.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using System.Xml.Serialization;
using Xunit;

namespace VisionProtectionContract.Tests
{
    public class ContractTests
    {
        /// <summary>
        /// Parsing the serialized text gives an XElement whose names, attributes and text the
        /// assertions can query directly.
        /// </summary>
        private static XElement Write<T>(T payload)
        {
            var writer = new StringWriter();
            new XmlSerializer(typeof(T)).Serialize(writer, payload);
            return XElement.Parse(writer.ToString());
        }

        private static T Read<T>(XElement xml)
        {
            return (T)new XmlSerializer(typeof(T)).Deserialize(xml.CreateReader());
        }

        [Fact]
        public void GetFillsOneInstanceOnce()
        {
            var constants = CTempContractConstants.Get;

            Assert.Same(constants, CTempContractConstants.Get);
            // Every public string property must be filled on the returned instance, not only the
            // one checked by name below.
            Assert.All(typeof(CTempContractConstants).GetProperties().Where(p => p.PropertyType == typeof(string)),
                p => Assert.NotNull(p.GetValue(constants)));
            Assert.Equal(nameof(CapabilityResponse), constants.DataTypeCapabilityResponse);
        }

        [Fact]
        public void GetIsFilledBeforeOtherThreadsSeeIt()
        {
            var field = typeof(CTempContractConstants).GetField("_contractConstants", BindingFlags.NonPublic | BindingFlags.Static);
            // The barrier's post-phase action runs once per round, after both threads signal and
            // before either is released, clearing the private cached instance so both threads then
            // call Get on an empty cache at nearly the same moment.
            var start = new Barrier(2, b => field.SetValue(null, null));
            bool sawNull = false, otherSawNull = false;
            var other = new Thread(() =>
            {
                for (var i = 0; i < 100000; i++)
                {
                    start.SignalAndWait();
                    // The flag is OR-accumulated, so one null in any of the 100000 rounds fails
                    // the test.
                    otherSawNull |= CTempContractConstants.Get.VarTotalNum == null;
                }
            });
            other.Start();
            for (var i = 0; i < 100000; i++)
            {
                start.SignalAndWait();
                sawNull |= CTempContractConstants.Get.VarTotalNum == null;
            }
            other.Join();
            // The other thread's flag is read only after Join, when that thread has finished
            // writing it.
            Assert.False(sawNull || otherSawNull);
        }

        [Fact]
        public void CapabilityResponseRoundTrips()
        {
            var response = new CapabilityResponse { List = new CapabilityList() };
            response.List.Items.Add(new Capability { key = "FeatureSupported", value = "1" });
            response.List.Items.Add(new Capability { key = "ErrorCode", value = "0" });

            var xml = Write(response);
            // Capabilities keep list order, with key as an attribute and value as element text.
            var items = xml.Element("CapabilityList").Elements("Capability").ToList();
            Assert.Equal(new[] { "FeatureSupported", "ErrorCode" }, items.Select(e => (string)e.Attribute("key")));
            Assert.Equal(new[] { "1", "0" }, items.Select(e => e.Value));

            var read = Read<CapabilityResponse>(xml);
            Assert.Equal(new[] { "FeatureSupported", "ErrorCode" }, read.List.Items.Select(c => c.key));
            Assert.Equal(new[] { "1", "0" }, read.List.Items.Select(c => c.value));
        }

        [Fact]
        public void NullCapabilityListIsLeftOut()
        {
            // XmlSerializer writes no element for a null reference member, so there is no
            // CapabilityList child.
            Assert.Null(Write(new CapabilityResponse()).Element("CapabilityList"));
        }

        [Fact]
        public void SettingListRoundTrips()
        {
            var list = new SettingList();
            list.Items.Add(new Setting { key = "IsScheduled", preview = "true", value = "1" });
            list.Items.Add(new Setting { key = "NighttimeKelvin", preview = "false", value = "4000" });

            var xml = Write(list);
            Assert.Equal("SettingList", xml.Name.LocalName);
            // The root holds the items directly, with no wrapping collection element.
            var items = xml.Elements().ToList();
            Assert.All(items, e => Assert.Equal("Settings", e.Name.LocalName));
            Assert.Equal(new[] { "IsScheduled", "NighttimeKelvin" }, items.Select(e => (string)e.Attribute("key")));
            Assert.Equal(new[] { "true", "false" }, items.Select(e => (string)e.Attribute("preview")));
            Assert.Equal(new[] { "1", "4000" }, items.Select(e => e.Value));

            var read = Read<SettingList>(xml);
            Assert.Equal(new[] { "IsScheduled", "NighttimeKelvin" }, read.Items.Select(s => s.key));
            Assert.Equal(new[] { "true", "false" }, read.Items.Select(s => s.preview));
            Assert.Equal(new[] { "1", "4000" }, read.Items.Select(s => s.value));
        }

        [Fact]
        public void NewSettingWritesEmptyKeyAndPreview()
        {
            var list = new SettingList();
            list.Items.Add(new Setting());

            var setting = Write(list).Element("Settings");
            // A default Setting still writes both attributes, present but empty, instead of
            // leaving them out.
            Assert.Equal("", (string)setting.Attribute("key"));
            Assert.Equal("", (string)setting.Attribute("preview"));
        }
    }
}
