/*
 * Reads and writes string values under one per-user registry key. Init must set the key path
 * before either method is used.
 */
using Microsoft.Win32;

namespace WelsaTro
{
    /// <summary>
    /// Per-user values under HKEY_CURRENT_USER\Software\appName.
    /// </summary>
    public class TGMTregistry
    {
        private static TGMTregistry m_instance;
        private string m_keyPath;

        public static TGMTregistry GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new TGMTregistry();
            }
            return m_instance;
        }

        public void Init(string appName)
        {
            m_keyPath = @"Software\" + appName;
        }

        public string ReadString(string key, string defaultValue)
        {
            using (RegistryKey regKey = Registry.CurrentUser.OpenSubKey(m_keyPath))
            {
                // Gives the default when the key does not exist yet or the value is not a string,
                // such as a DWORD.
                return regKey?.GetValue(key) as string ?? defaultValue;
            }
        }

        public void SaveValue(string key, string value)
        {
            // Opens the key, creating it on the first save; values are stored as strings.
            using (RegistryKey regKey = Registry.CurrentUser.CreateSubKey(m_keyPath))
            {
                regKey.SetValue(key, value);
            }
        }
    }
}
