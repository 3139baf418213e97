using System;
using Microsoft.Win32;

namespace DreamyUtils
{
    /// <summary>
    /// Settings of each program, kept in the registry under HKCU\Software\Lorleno\AppName;
    /// a category is a sub key below it. Keys are left open: Mono marks a key deleted for every
    /// handle once one of them is closed, and windows keep the key of GetRegistryKey().
    /// </summary>
    public static class Reg
    {
        public static string AppName = "";

        public static RegistryKey GetRegistryKey()
        {
            return Registry.CurrentUser.CreateSubKey("Software\\Lorleno\\" + AppName);
        }

        public static string SettingValue_GET(string name, string defaultValue)
        {
            return SettingValue_GET("", name, defaultValue);
        }

        public static string SettingValue_GET(string category, string name, string defaultValue)
        {
            object value = OpenKey(category).GetValue(name);
            return value == null ? defaultValue : value.ToString();
        }

        public static void SettingValue_SET(string name, string value)
        {
            SettingValue_SET("", name, value);
        }

        /// <summary>
        /// The key is written to disk at once, so a program started right after (a restart) reads
        /// the new value; Mono otherwise writes it a few seconds later.
        /// </summary>
        public static void SettingValue_SET(string category, string name, string value)
        {
            RegistryKey key = OpenKey(category);
            key.SetValue(name, value);
            key.Flush();
        }

        private static RegistryKey OpenKey(string category)
        {
            RegistryKey key = GetRegistryKey();
            if (category.Length == 0)
                return key;
            return key.CreateSubKey(category);
        }
    }
}
