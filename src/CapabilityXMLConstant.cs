/*
 * Element names shared by the capability serialization attributes. They are const so they can be
 * used as attribute arguments.
 */
namespace VisionProtectionContract
{
    internal class CapabilityXMLConstant
    {
        public const string tagCapabilityList = "CapabilityList";
        public const string tagCapability = "Capability";
    }
}
