/*
 * Custom attribute holding one description string, set by its constructor and read-only afterward.
 */
using System;

namespace UserSettings
{
    public class DescriptionAttribute : Attribute
    {
        public DescriptionAttribute(string description)
        {
            Description = description;
        }
        public string Description { get; }
    }
}
