namespace UserSettings
{
    /// <summary>
    /// Implemented by the settings type itself, so the populate hooks run on Current.
    /// </summary>
    public interface ISettings<TSettings>
    {
        /// <summary>
        /// A simple bool to select certain settings as being 'current'. Because settings objects are stored by reference,
        /// it's hard to compare if multiple Setting&lt;T&gt; items share the same setting
        /// </summary>
        bool IsCurrent { get; set; }

        /// <summary>
        /// Called on Current before values are copied in from a loaded source.
        /// </summary>
        void OnPrePopulateCurrentSettings();

        void OnPostPopulateCurrentSettings(TSettings source);
    }
}
