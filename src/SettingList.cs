/*
 * Describes the XML shape of a settings list, with one Settings element for each item. Each
 * element carries key and preview attributes and the value as element text. Both types are
 * anonymous, so the serializer emits no named schema type for them.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VisionProtectionContract
{
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public sealed class SettingList
    {
        public SettingList()
        {
            this.Items = new List<Setting>();
        }

        [XmlElement("Settings", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = true)]
        public List<Setting> Items { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public sealed class Setting
    {
        public Setting()
        {
            // All three start as empty strings rather than null, so a new Setting still writes its
            // key and preview attributes, with empty values.
            key = string.Empty;
            preview = string.Empty;
            value = string.Empty;
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string key { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string preview { get; set; }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string value { get; set; }
    }
}
