/*
 * Prints the contract name and version, serializes a two-entry settings list to XML under the
 * set-settings command name, then deserializes a sample capability response and prints each key
 * and value.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using VisionProtectionContract;

var names = CTempContractConstants.Get;
Console.WriteLine($"{names.ContractName} {names.ContractVersion}");

// Settings sent with the set-settings command.
var settings = new SettingList();
settings.Items.Add(new Setting { key = names.VarIsScheduled, value = "true" });
settings.Items.Add(new Setting { key = names.VarNighttimeKelvin, preview = "true", value = "4000" });
// Serializing into an in-memory writer lets the whole XML be printed as one string.
var writer = new StringWriter();
new XmlSerializer(typeof(SettingList)).Serialize(writer, settings);
Console.WriteLine($"{names.CommandNameSetSettings}:");
Console.WriteLine(writer);

// A capability response as it comes back from the get-capability command.
var xml = "<CapabilityResponse><CapabilityList>"
    + "<Capability key=\"FeatureSupported\">1</Capability>"
    + "<Capability key=\"ErrorCode\">0</Capability>"
    + "</CapabilityList></CapabilityResponse>";
// The sample holds one CapabilityList of Capability elements, each with a key attribute and its
// value as element text.
var response = (CapabilityResponse)new XmlSerializer(typeof(CapabilityResponse)).Deserialize(new StringReader(xml));
Console.WriteLine($"{names.CommandNameGetCapability}:");
foreach (var capability in response.List.Items)
{
    Console.WriteLine($"{capability.key} = {capability.value}");
}
