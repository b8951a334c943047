using System;

namespace UserSettings
{
    // This attribute provides no extra functionality
    // Its purpose is purely to let a reader see which implementations will only be used by an XML serialiser
    internal class OnlyUsedByXmlSerialiserAttribute : Attribute { }
}
