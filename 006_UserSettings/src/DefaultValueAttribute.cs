/*
 * Carries one arbitrary default value for whatever member it decorates.
 */
using System;

namespace UserSettings
{
    public class DefaultValueAttribute : Attribute
    {
        public DefaultValueAttribute(object value) => Value = value;

        public object Value { get; }
    }
}
