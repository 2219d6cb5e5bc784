using System;
using Microsoft.Win32;
namespace ObmeZo
{
    public class RegistryAdapter
    {
        public RegistryAdapter()
        {

        }
        /// <summary>
        /// Returns an empty string, never null, when the key or value is missing or any read fails.
        /// The key is opened for reading only.
        /// </summary>
        public static string Read(RegistryKey rootCategory, string path, string keyName)//read registry
        {
            String value = "";
            try
            {
                RegistryKey registryKey = rootCategory.OpenSubKey(path);
                if (registryKey == null)
                {
                    return "";
                }

                value = registryKey.GetValue(keyName, "").ToString();
                registryKey.Close();
            }
            catch (Exception)
            {
                return "";
            }
            if (value == null)
            {
                value = "";
            }

            return value;
        }
        /// <summary>
        /// Creates the key path if needed and stores the value as a string. Any failure is
        /// swallowed, so the caller cannot tell whether the value was written.
        /// </summary>
        public static void Write(RegistryKey rootCategory, string path, string keyName, String value)//write registry
        {
            try
            {
                using (RegistryKey registryKey = rootCategory.CreateSubKey(path))
                {
                    registryKey.SetValue(keyName, value);
                }
            }
            catch (Exception e)
            {
            }
        }
        public static RegistryKey LocalMachine = Registry.LocalMachine;
        public static RegistryKey CurrentUser = Registry.CurrentUser;
    }
}
