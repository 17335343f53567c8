using Microsoft.Win32;

namespace WPA30Licensing
{
    /// <summary>
    /// Reads and writes the programs' string values under the current user's registry key
    /// (HKEY_CURRENT_USER\Software\Zenrifen\WPA30). Mono keeps that registry in a file under
    /// ~/.mono/registry.
    /// </summary>
    public static class RegistryHelper
    {
        private const string CurrentUserKeyPath = @"Software\Zenrifen\WPA30";

        /// <summary>
        /// Creates the programs' key under the current user if it is not there yet.
        /// </summary>
        public static void InitializeCurrentUserKey()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(CurrentUserKeyPath))
            {
                key.Flush();
            }
        }

        /// <summary>
        /// The value named valueName in the programs' key, or in its subkey subKeyName when that is
        /// given; null when the key or the value is missing.
        /// </summary>
        public static string GetValueAsString(string valueName, string subKeyName)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyPath(subKeyName), false))
            {
                object value = (key == null) ? null : key.GetValue(valueName);
                return (value == null) ? null : value.ToString();
            }
        }

        /// <summary>
        /// Stores value under valueName in the programs' key (or its subkey subKeyName), creating
        /// the key when createKey is true; a missing key is otherwise left alone. A null value
        /// removes the value.
        /// </summary>
        public static void SetValueAsString(string valueName, string value, string subKeyName, bool createKey)
        {
            string path = KeyPath(subKeyName);
            using (RegistryKey key = createKey ? Registry.CurrentUser.CreateSubKey(path) : Registry.CurrentUser.OpenSubKey(path, true))
            {
                if (key == null)
                    return;
                if (value == null)
                    key.DeleteValue(valueName, false);
                else
                    key.SetValue(valueName, value, RegistryValueKind.String);
                key.Flush();
            }
        }

        private static string KeyPath(string subKeyName)
        {
            return string.IsNullOrEmpty(subKeyName) ? CurrentUserKeyPath : CurrentUserKeyPath + @"\" + subKeyName;
        }
    }
}
