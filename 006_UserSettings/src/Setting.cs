/*
 * Wraps a value of T with an optional validator and an Updated event, and serialises it as the
 * text of its XML element. The Value setter validates the new value, stores it only if it differs,
 * and then raises Updated. SetValueAndGetUpdatedCallback returns the event call without making it,
 * which lets a caller store values first and raise events afterwards.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace UserSettings
{
    public sealed class Setting<T> : IXmlSerializable
    {
        public event Action Updated;

        [XmlElement]
        public T Value
        {
            get { return _value; }
            set
            {
                var updatedCallback = SetValueAndGetUpdatedCallback(value);
                updatedCallback?.Invoke();
            }
        }
        private T _value;

        private IValueValidator<T> _valueValidator;

        // Xml Serialisation Settings
        public static Func<string, T> CustomDeserialiser { get; set; } = null;
        /// <summary>
        /// These are static per closed type, so every Setting&lt;int&gt; shares one pair, separate
        /// from the pair for Setting&lt;string&gt;.
        /// </summary>
        public static Func<T, string> CustomSerialiser { get; set; } = null;

        public Setting()
        {
            _value = default(T);
            _valueValidator = null;
        }

        public Setting(T defaultValue)
        {
            _value = defaultValue;
            _valueValidator = null;
        }

        public Setting(T defaultValue, IValueValidator<T> valueValidator)
        {
            _value = defaultValue;
            _valueValidator = valueValidator;
        }

        /// <summary>
        /// Returns null when the validated value equals the current one or when nothing is
        /// subscribed. Otherwise it stores the value and returns a callback that raises Updated
        /// when invoked.
        /// </summary>
        internal Action SetValueAndGetUpdatedCallback(T value)
        {
            // Validate value
            var newValue = _valueValidator != null
                ? _valueValidator.Validate(value)
                : value;

            // EqualityComparer<T> is the Generic comparer for reference types and value types
            if (System.Collections.Generic.EqualityComparer<T>.Default.Equals(newValue, _value))
                return null;

            _value = newValue;

            if (Updated == null)
                return null;

            // Updated is read again when the callback runs, so handlers added or removed before
            // that call are taken into account.
            return () => { Updated?.Invoke(); };
        }

        public XmlSchema GetSchema() => null;

        public void ReadXml(XmlReader reader)
        {
            reader.MoveToContent();
            // This is read before ReadStartElement moves past the tag, and an empty element such
            // as <Value/> leaves the current value unchanged.
            var isEmptyElement = reader.IsEmptyElement;

            reader.ReadStartElement();

            if (!isEmptyElement)
            {
                // values that can't be parsed to basic types CustomDeserialiser should be used
                var valueString = reader.ReadContentAsString();
                _value = CustomDeserialiser != null
                    ? CustomDeserialiser(valueString)
                    : (T)Convert.ChangeType(valueString, typeof(T));

                reader.ReadEndElement();
            }        
        }

        public void WriteXml(XmlWriter writer)
        {
            // Round trips work only if this text can be parsed by ReadXml, through ChangeType or
            // through the matching CustomDeserialiser.
            writer.WriteValue(CustomSerialiser != null
                ? CustomSerialiser(_value)
                : _value.ToString());
        }

        public override string ToString()
        {
            return _value.ToString();
        }

        /// <summary>
        /// Lets a Setting&lt;int&gt; be used wherever an int is expected, through the Value getter.
        /// </summary>
        public static implicit operator T(Setting<T> setting) => setting.Value;
    }
}
