/*
 * Stores a fixed set of boolean flags in the application's isolated storage settings, each under
 * its own string key with its own default. The constructor takes the ApplicationSettings
 * dictionary once and keeps it in isolatedStore, which all other members use. Each flag property
 * reads through GetValueOrDefault, so a key that was never written yields its default. Each
 * property setter writes through AddOrUpdateValue and then calls Save at once, so every assignment
 * is persisted before the setter returns.
 */
using System;
using System.IO.IsolatedStorage;

namespace WinTT
{
    /// <summary>
    /// Exception type with no message or extra data; its only constructor is parameterless and
    /// leaves the base Exception values unchanged.
    /// </summary>
    public class ExitException : Exception
    {
        public ExitException() 
        {
        }
    }

    /// <summary>
    /// Wraps one shared settings dictionary and exposes typed boolean properties over it.
    /// </summary>
    public class AppSettings
    {
        /// <summary>
        /// Keys under which the flags live in storage; changing a key string means values saved
        /// under the old key are no longer found, and the getter returns the default instead.
        /// </summary>
        private const string Toggle2KeyName = "Toggle2Setting";
        private const string Toggle3KeyName = "Toggle3Setting";
        private const string Toggle4KeyName = "Toggle4Setting";
        private const string Toggle5KeyName = "Toggle5Setting";
        private const string Toggle6KeyName = "Toggle6Setting";
        private const string Toggle7KeyName = "Toggle7Setting";
        private const string Toggle8KeyName = "Toggle8Setting";
        private const string Toggle9KeyName = "Toggle9Setting";
        private const string Toggle12KeyName = "Toggle12Setting";
        private const string Toggle13KeyName = "Toggle13Setting";
        private const string Toggle14KeyName = "Toggle14Setting";
        private const string Toggle15KeyName = "Toggle15Setting";
        private const string Toggle16KeyName = "Toggle16Setting";
        private const string Toggle17KeyName = "Toggle17Setting";
        private const string Toggle19KeyName = "Toggle19Setting";
        private const string Toggle20KeyName = "Toggle20Setting";
        private const string Toggle21KeyName = "Toggle21Setting";
        private const string Toggle23KeyName = "Toggle23Setting";

        /// <summary>
        /// Values returned when a key is absent from storage; all are false except
        /// Toggle12SettingDefault, which is true.
        /// </summary>
        private const bool Toggle2SettingDefault = false;
        private const bool Toggle3SettingDefault = false;
        private const bool Toggle4SettingDefault = false;
        private const bool Toggle5SettingDefault = false;
        private const bool Toggle6SettingDefault = false;
        private const bool Toggle7SettingDefault = false;
        private const bool Toggle8SettingDefault = false;
        private const bool Toggle9SettingDefault = false;
        private const bool Toggle12SettingDefault = true;
        private const bool Toggle13SettingDefault = false;
        private const bool Toggle14SettingDefault = false;
        private const bool Toggle15SettingDefault = false;
        private const bool Toggle16SettingDefault = false;
        private const bool Toggle17SettingDefault = false;
        private const bool Toggle19SettingDefault = false;
        private const bool Toggle20SettingDefault = false;
        private const bool Toggle21SettingDefault = false;
        private const bool Toggle23SettingDefault = false;
    
        /// <summary>
        /// Set only by the constructor; if obtaining ApplicationSettings throws, it stays null.
        /// </summary>
        IsolatedStorageSettings isolatedStore;

        /// <summary>
        /// Failure to reach isolated storage is caught here and only written to debug output, so
        /// construction itself does not throw.
        /// </summary>
        public AppSettings()
        {
            try
            {
                isolatedStore = IsolatedStorageSettings.ApplicationSettings;
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine("Exception while using IsolatedStorageSettings: " + e.ToString());
            }
        }
        
        /// <summary>
        /// Writes value under Key and returns true when it stored or added something, false
        /// otherwise.
        /// </summary>
        public bool AddOrUpdateValue(string Key, Object value)
        {
            bool valueChanged = false;

            // If the key exists
            if (isolatedStore.Contains(Key))
            {
                // If the value has changed
                if (isolatedStore[Key] != value)
                {
                    // Store the new value
                    isolatedStore[Key] = value;
                    valueChanged = true;
                }
            }
            // Otherwise create the key.
            else
            {
                // A missing key is added rather than assigned, and that path always reports a
                // change.
                isolatedStore.Add(Key, value);
                valueChanged = true;
            }
            
            return valueChanged;
        }

        /// <summary>
        /// Returns the stored value cast to valueType, or defaultValue when the key is absent.
        /// Example: if Toggle12Setting was never set, Contains is false and the call returns
        /// Toggle12SettingDefault, true.
        /// </summary>
        public valueType GetValueOrDefault<valueType>(string Key, valueType defaultValue)
        {
            valueType value;

            // If the key exists, retrieve the value.
            if (isolatedStore.Contains(Key))
            {
                // The cast unboxes the stored object; if the key holds a value of another type,
                // this throws InvalidCastException rather than falling back to the default.
                value = (valueType)isolatedStore[Key];
            }
            // Otherwise, use the default value.
            else
            {
                value = defaultValue;
            }

            return value;
        }

        /// <summary>
        /// Changes made through the indexer or Add are written to storage when this runs; the
        /// property setters call it after every assignment.
        /// </summary>
        public void Save()
        {
            isolatedStore.Save();
        }

        /// <summary>
        /// Reads fall back to false when the key was never stored.
        /// </summary>
        public bool Toggle2Setting
        {
            get
            {
                return GetValueOrDefault<bool>(Toggle2KeyName, Toggle2SettingDefault);
            }
            set
            {
                // The bool returned by AddOrUpdateValue is ignored, so the Save on the next line
                // runs on every assignment.
                AddOrUpdateValue(Toggle2KeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Same read-default and write-then-save pattern as Toggle2Setting, using its own key.
        /// </summary>
        public bool Toggle3Setting
        {
            get
            {
                return GetValueOrDefault<bool>(Toggle3KeyName, Toggle3SettingDefault);
            }
            set
            {
                AddOrUpdateValue(Toggle3KeyName, value);
                Save();
            }
        }
        
        public bool Toggle4Setting
        {
            get
            {
                return GetValueOrDefault<bool>(Toggle4KeyName, Toggle4SettingDefault);
            }
            set
            {
                AddOrUpdateValue(Toggle4KeyName, value);
                Save();
            }
        }
        
        public bool Toggle5Setting
        {
            get
            {
                return GetValueOrDefault<bool>(Toggle5KeyName, Toggle5SettingDefault);
            }
            set
            {
                AddOrUpdateValue(Toggle5KeyName, value);
                Save();
            }
        }
        
        public bool Toggle6Setting
        {
            get
            {
                return GetValueOrDefault<bool>(Toggle6KeyName, Toggle6SettingDefault);
            }
            set
            {
                AddOrUpdateValue(Toggle6KeyName, value);
                Save();
            }
        }
        
        public bool Toggle7Setting
        {
            get
            {
                return GetValueOrDefault<bool>(Toggle7KeyName, Toggle7SettingDefault);
            }
            set
            {
                AddOrUpdateValue(Toggle7KeyName, value);
                Save();
            }
        }
        
        public bool Toggle8Setting
        {
            get
            {
                return GetValueOrDefault<bool>(Toggle8KeyName, Toggle8SettingDefault);
            }
            set
            {
                AddOrUpdateValue(Toggle8KeyName, value);
                Save();
            }
        }
        
        public bool Toggle9Setting
        {
            get
            {
                return GetValueOrDefault<bool>(Toggle9KeyName, Toggle9SettingDefault);
            }
            set
            {
                AddOrUpdateValue(Toggle9KeyName, value);
                Save();
            }
        }

        /// <summary>
        /// The only flag whose default is true, so reading it before any assignment returns true.
        /// </summary>
        public bool Toggle12Setting
        {
            get
            {
                return GetValueOrDefault<bool>(Toggle12KeyName, Toggle12SettingDefault);
            }
            set
            {
                AddOrUpdateValue(Toggle12KeyName, value);
                // Persists immediately, so the stored value no longer depends on the default.
                Save();
            }
        }

        public bool Toggle13Setting
        {
            get
            {
                return GetValueOrDefault<bool>(Toggle13KeyName, Toggle13SettingDefault);
            }
            set
            {
                AddOrUpdateValue(Toggle13KeyName, value);
                Save();
            }
        }

        public bool Toggle14Setting
        {
            get
            {
                return GetValueOrDefault<bool>(Toggle14KeyName, Toggle14SettingDefault);
            }
            set
            {
                AddOrUpdateValue(Toggle14KeyName, value);
                Save();
            }
        }

        public bool Toggle15Setting
        {
            get
            {
                return GetValueOrDefault<bool>(Toggle15KeyName, Toggle15SettingDefault);
            }
            set
            {
                AddOrUpdateValue(Toggle15KeyName, value);
                Save();
            }
        }

        public bool Toggle16Setting
        {
            get
            {
                return GetValueOrDefault<bool>(Toggle16KeyName, Toggle16SettingDefault);
            }
            set
            {
                AddOrUpdateValue(Toggle16KeyName, value);
                Save();
            }
        }

        public bool Toggle17Setting
        {
            get
            {
                return GetValueOrDefault<bool>(Toggle17KeyName, Toggle17SettingDefault);
            }
            set
            {
                AddOrUpdateValue(Toggle17KeyName, value);
                Save();
            }
        }

       /// <summary>
       /// Read and write go through the shared helpers, with Toggle19KeyName as the key.
       /// </summary>
       public bool Toggle19Setting
        {
            get
            {
                return GetValueOrDefault<bool>(Toggle19KeyName, Toggle19SettingDefault);
            }
            set
            {
                AddOrUpdateValue(Toggle19KeyName, value);
                Save();
            }
        }

        public bool Toggle20Setting
        {
            get
            {
                return GetValueOrDefault<bool>(Toggle20KeyName, Toggle20SettingDefault);
            }
            set
            {
                AddOrUpdateValue(Toggle20KeyName, value);
                Save();
            }
        }

        public bool Toggle21Setting
        {
            get
            {
                return GetValueOrDefault<bool>(Toggle21KeyName, Toggle21SettingDefault);
            }
            set
            {
                AddOrUpdateValue(Toggle21KeyName, value);
                Save();
            }
        }

        /// <summary>
        /// Last flag; like the others, each set writes the value and saves the whole settings
        /// store.
        /// </summary>
        public bool Toggle23Setting
        {
            get
            {
                return GetValueOrDefault<bool>(Toggle23KeyName, Toggle23SettingDefault);
            }
            set
            {
                AddOrUpdateValue(Toggle23KeyName, value);
                Save();
            }
        }
    }
}
