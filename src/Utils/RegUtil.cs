/*
 * GetValue only opens the key and SetValue creates it, so every read gives its default until a
 * first SetValue has been made.
 */
using Microsoft.Win32;

namespace BreadDesktop.Utils
{
    /// <summary>
    /// String values under the current user's software key for this program.
    /// </summary>
    public class RegUtil
    {
        private const string KEY = @"Software\BreadDesktop";

        public string GetValue(string name, string defaultValue)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KEY))
            {
                // The cast throws if the value exists but is not a string, such as a DWORD.
                return key == null ? defaultValue : (string)key.GetValue(name, defaultValue);
            }
        }

        public void SetValue(string name, string value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KEY))
            {
                key.SetValue(name, value);
            }
        }
    }
}
