/*
 * Keeps one shared Current instance per TSettings for the life of the process. Loading fills
 * Current in place by copying values out of the loaded object, so references to Current and to its
 * Setting<T> objects stay valid. The static constructor creates Current, then Manager, whose
 * constructor fills Current with defaults, and then attaches a handler to the Updated event of
 * every Setting<T> that sets MightBeDirty. PopulateCurrent keeps the loaded source so that
 * AreDirty can compare against it. Helper walks properties by reflection: arrays element by
 * element, Setting<T> properties by value, and other properties only when they carry XmlElement or
 * XmlArray attributes.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace UserSettings
{
    /// <summary>
    /// Contains settings and their data. Instead of instancing this class, just use the 'Settings.Current'
    /// object, and update Settings.Manager's user/mode variables to change the source of those settings
    /// </summary>
    public abstract partial class Settings<TSettings> where TSettings : class, ISettings<TSettings>, new()
    {
        /// <summary>
        /// The settings instance. Will be a reference to the settings most recently loaded/created via the Settings.Manager
        /// </summary>
        public static readonly TSettings Current;

        /// <summary>
        /// A quick hint, set by any Setting Updated event or by MakeDirty and cleared by
        /// PopulateCurrent and Save. AreDirty does the full value comparison instead.
        /// </summary>
        public static bool MightBeDirty;

        /// <summary>
        /// The object most recently loaded from storage. Its values were copied into Current rather
        /// than this object taking Current's place, so AreDirty can compare the two.
        /// </summary>
        private static TSettings _inputSettingsUnmodified;

        /// <summary>
        /// Provides the current user information, loads settings, and changes how settings are saved/loaded
        /// </summary>
        public static ManagerModule Manager { get; }

        static Settings()
        {
            // Created once here. Later loads copy values into this object and never replace it,
            // which is why the field can be readonly.
            Current = new TSettings();
            Current.IsCurrent = true;
            // Must come after Current is created, because the ManagerModule constructor calls
            // PopulateCurrent, which writes into Current.
            Manager = new ManagerModule();
            Helper.SubscribeToAllUpdatedEvents(Current, OnSettingUpdated);
        }

        public Settings()
        {
        }

        public static bool AreDirty()
        {
            try
            {
                // If the comparison throws for any reason, the settings are reported as dirty.
                return Helper.AreSettingsDifferent(_inputSettingsUnmodified, Current);
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// Saves the current settings to the users current mode
        /// </summary>
        public void Save()
        {
            // The subclass hook runs before Manager.Save, which in turn raises BeforeSave and then
            // writes the file.
            OnBeforeSave();

            Manager.Save();

            MightBeDirty = false;
        }

        internal static void PopulateCurrent(TSettings Source)
        {
            // The order is pre hook, copy of values, post hook with the source object.
            Current.OnPrePopulateCurrentSettings();
            Helper.CopySettings(Source, Current);
            Current.OnPostPopulateCurrentSettings(Source);
            _inputSettingsUnmodified = Source;
            // Cleared last, so Updated events raised by the copy callbacks inside CopySettings do
            // not leave the flag set after a load.
            MightBeDirty = false;
        }

        protected virtual void OnBeforeSave()
        {
        }

        public static void MakeDirty()
        {
            MightBeDirty = true;
        }

        private static void OnSettingUpdated()
        {
            MightBeDirty = true;
        }

        public static class Helper
        {
            /// <summary>
            /// Filled during one outermost CopySettings call and run after that call's copying is
            /// complete.
            /// </summary>
            private static List<Action> finishedCopyingCallbacks;

            /// <summary>
            /// Properties that are neither arrays nor Setting&lt;T&gt; are walked only when they
            /// carry one of these attributes.
            /// </summary>
            public static readonly List<Type> typeAttributesToLookInto = new List<Type>()
            {
                typeof(XmlElementAttribute),
                typeof(XmlArrayAttribute)
            };

            /// <summary>
            /// Array properties are walked element by element, Setting&lt;T&gt; properties get the
            /// callback added to Updated through dynamic, and attribute-tagged properties are
            /// walked recursively. Any other property is skipped.
            /// </summary>
            public static void SubscribeToAllUpdatedEvents<T>(T obj, Action callback)
            {
                var props = obj.GetType().GetProperties();
                foreach (var prop in props)
                {
                    if (prop.PropertyType.IsArray)
                    {
                        var array = (Array) prop.GetValue(obj);
                        for (int i = 0; i < array.Length; i++)
                        {
                            SubscribeToAllUpdatedEvents(array.GetValue(i), callback);
                        }
                    }
                    else if (prop.PropertyType.IsGenericType && prop.PropertyType.GetGenericTypeDefinition() == typeof(Setting<>))
                    {
                        dynamic setting = prop.GetValue(obj);
                        setting.Updated += callback;
                    }
                    else
                    {
                        var customAttributes = prop.GetCustomAttributes(false);

                        bool isToBeConsidered = customAttributes.Any(a => typeAttributesToLookInto.Contains(a.GetType()));

                        if (isToBeConsidered)
                        {
                            SubscribeToAllUpdatedEvents(prop.GetValue(obj), callback);
                        }
                    }
                }
            }

            public static bool AreSettingsDifferent<T>(T settingA, T settingB)
            {
                // Uses the runtime type of settingA and returns at the first difference found.
                // Array elements are compared by index over the length of A's array.
                var props = settingA.GetType().GetProperties();

                foreach (var prop in props)
                {
                    if (prop.PropertyType.IsArray)
                    {
                        var arrayA = (Array)prop.GetValue(settingA);
                        var arrayB = (Array)prop.GetValue(settingB);
                        for (int i = 0; i < arrayA.Length; i++)
                        {
                            var itemA = arrayA.GetValue(i);
                            var itemB = arrayB.GetValue(i);
                            if (AreSettingsDifferent(itemA, itemB))
                            {
                                return true;
                            }
                        }
                    }
                    else if (prop.PropertyType.IsGenericType && prop.PropertyType.GetGenericTypeDefinition() == typeof(Setting<>))
                    {
                        var valueA = prop.GetValue(settingA);
                        var valueB = prop.GetValue(settingB);

                        // The value type of the Setting is known only at run time, so the generic
                        // comparison is invoked through reflection.
                        if ((bool)CallForValueType(nameof(AreSettingValuesDifferent), prop.PropertyType, valueA, valueB))
                        {
                            return true;
                        }
                    }
                    else
                    {
                        var customAttributes = prop.GetCustomAttributes(false);

                        bool isToBeConsidered = customAttributes.Any(a => typeAttributesToLookInto.Contains(a.GetType()));

                        if (isToBeConsidered)
                        {
                            var valueA = prop.GetValue(settingA);
                            var valueB = prop.GetValue(settingB);

                            if (AreSettingsDifferent(valueA, valueB))
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }

            /// <summary>
            /// Tracks how deep the recursion is, so only the outermost call creates the callback
            /// list and runs the callbacks.
            /// </summary>
            static int copyDepth = 0;

            public static void CopySettings<T>(T from, T to)
            {
                if (copyDepth == 0)
                {
                    finishedCopyingCallbacks = new List<Action>();
                }

                copyDepth++;
                try
                {
                    var props = from.GetType().GetProperties();

                    foreach (var prop in props)
                    {
                        if (prop.PropertyType.IsArray)
                        {
                            var sourceArray = (Array) prop.GetValue(from);
                            var destArray = (Array) prop.GetValue(to);
                            for (int i = 0; i < sourceArray.Length; i++)
                            {
                                var sourceItem = sourceArray.GetValue(i);
                                var destItem = destArray.GetValue(i);
                                CopySettings(sourceItem, destItem);
                            }
                        }
                        else if (prop.PropertyType.IsGenericType && prop.PropertyType.GetGenericTypeDefinition() == typeof(Setting<>))
                        {
                            var sourceSetting = prop.GetValue(from);
                            var destSetting = prop.GetValue(to);

                            // CopySettingValue may return an action. It is queued rather than run
                            // now, so anything it triggers sees every value already copied.
                            Action result = (Action)CallForValueType(nameof(CopySettingValue), prop.PropertyType, sourceSetting, destSetting);

                            if (result != null)
                            {
                                finishedCopyingCallbacks.Add(result);
                            }
                        }
                        else
                        {
                            var customAttributes = prop.GetCustomAttributes(false);

                            bool isToBeConsidered = customAttributes.Any(a => typeAttributesToLookInto.Contains(a.GetType()));

                            if (isToBeConsidered)
                            {
                                var sourceSetting = prop.GetValue(from);
                                var destSetting = prop.GetValue(to);

                                CopySettings(sourceSetting, destSetting);
                            }
                        }
                    }
                }
                finally
                {
                    // Restores the depth even if copying throws. In that case the exception leaves
                    // before the loop below, so no queued callbacks run.
                    copyDepth--;
                }

                // Only the outermost call reaches depth zero, so the callbacks run once per
                // top-level copy.
                if (copyDepth == 0)
                {
                    foreach (var finishedCopyingCallback in finishedCopyingCallbacks)
                    {
                        finishedCopyingCallback();
                    }
                }
            }

            private static bool AreSettingValuesDifferent<TValue>(Setting<TValue> settingA, Setting<TValue> settingB)
            {
                // A null Value in settingA throws here, and AreDirty reports that as dirty.
                return !settingA.Value.Equals(settingB.Value);
            }

            /// <summary>
            /// Calls a generic helper with the value type of a Setting&lt;T&gt; property; Mono's
            /// dynamic binder cannot infer these type arguments.
            /// </summary>
            private static object CallForValueType(string method, Type settingType, params object[] args)
            {
                // Finds the private static generic method by name, closes it over the Setting's
                // type argument and invokes it. For example, Setting<int> leads to
                // AreSettingValuesDifferent<int>.
                return typeof(Helper).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static)
                    .MakeGenericMethod(settingType.GetGenericArguments()).Invoke(null, args);
            }

            private static Action CopySettingValue<TValue>(Setting<TValue> from, Setting<TValue> to)
            {
                // The returned action may be null, and CopySettings queues it only if it is not.
                return to.SetValueAndGetUpdatedCallback(from.Value);
            }
        }
    }
}
