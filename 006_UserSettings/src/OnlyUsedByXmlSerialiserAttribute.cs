using System;

namespace UserSettings
{
    // This attribute provides no extra functionality
    // Its purpose is purely to let a sample whats implementations confirm will only be use by an XML serialiser
    internal class OnlyUsedByXmlSerialiserAttribute : Attribute { }
}
