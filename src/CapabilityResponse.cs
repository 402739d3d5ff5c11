/*
 * Describes the XML shape of a capability reply. A CapabilityList element holds repeated
 * Capability elements, and each one has a key attribute with its value written as element text.
 * The element names are unqualified constants.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VisionProtectionContract
{
    public class CapabilityResponse
    {
        [XmlElement(CapabilityXMLConstant.tagCapabilityList, Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CapabilityList List { get; set; }
    }

    public class CapabilityList
    {
        public CapabilityList()
        {
            // Items starts as an empty list rather than null, so callers can add to it at once.
            this.Items = new List<Capability>();
        }

        [XmlElement(CapabilityXMLConstant.tagCapability, Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public List<Capability> Items { get; set; }
    }

    public class Capability
    {
        [XmlAttribute]
        public string key { get; set; }

        [XmlText]
        public string value { get; set; }
    }
}
