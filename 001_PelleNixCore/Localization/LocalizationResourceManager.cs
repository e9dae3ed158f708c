using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Microsoft.Maui.Controls;

namespace PelleNix.Localization
{
    /// <summary>
    /// Holds the loaded resources (culture name to key/text table) and serves the texts of the
    /// current culture. Bindings made by GetBindingValue follow culture changes.
    /// </summary>
    public class LocalizationResourceManager : ILocalizationResourceManager, INotifyPropertyChanged
    {
        private readonly Dictionary<string, Dictionary<string, string>> _resources = new Dictionary<string, Dictionary<string, string>>();
        private Dictionary<string, string> _texts = new Dictionary<string, string>();
        private CultureInfo _currentCulture;

        public static LocalizationResourceManager Current { get; } = new LocalizationResourceManager();

        private LocalizationResourceManager()
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string this[string key] => GetValue(key);

        /// <summary>
        /// The text for <paramref name="key"/> used as a format string for <paramref name="arguments"/>.
        /// </summary>
        public string this[string key, params object[] arguments] => string.Format(GetValue(key), arguments);

        public string GetValue(string key)
        {
            return key != null && _texts.TryGetValue(key, out var text) ? text : key;
        }

        /// <summary>
        /// A one-way binding to this manager's indexer; it is read again whenever the culture changes.
        /// </summary>
        public BindingBase GetBindingValue(string key)
        {
            return new Binding($"[{key}]", BindingMode.OneWay, source: this);
        }

        public CultureInfo CurrentCulture
        {
            get => _currentCulture;
            set
            {
                _currentCulture = value;
                _texts = value != null && _resources.TryGetValue(value.Name, out var texts) ? texts : new Dictionary<string, string>();
                // A null name tells bindings that every property, indexer included, has changed.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(null));
            }
        }

        /// <summary>
        /// Adds (or replaces) the texts of one culture; they show once CurrentCulture is set to it.
        /// </summary>
        internal void AddResource(string cultureName, Dictionary<string, string> texts)
        {
            _resources[cultureName] = texts;
        }
    }
}
