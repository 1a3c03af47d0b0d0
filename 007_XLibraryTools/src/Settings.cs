/*
 * Keeps string key/value pairs in one file in the application's isolated storage. No pairs stay in
 * memory: each public call reloads the whole file through Load, and each change writes the whole
 * dictionary back through Save.
 */
using System;
using System.Collections.Generic;
using KeyVal = System.Collections.Generic.KeyValuePair<string, object>;
using System.IO;
using System.IO.IsolatedStorage;

namespace XLibraryTools
{
    /// <summary>
    /// Global strong type application settings
    /// </summary>
    public class Settings : ISettings
    {
        /// <summary>
        /// The one file name that Load and Save share.
        /// </summary>
        private const string FileName = "Settings.dat";

        /// <summary>
        /// Add a new key and value to the settings.
        /// </summary>
        /// <param name="key">Key.</param>
        /// <param name="value">Value.</param>
        public void AddKeyValue(String key, String value)
        {
            Dictionary<string, string> values = Load();
            // The indexer replaces the value of an existing key instead of throwing on a
            // duplicate.
            values[key] = value;
            Save(values);
        }

        /// <summary>
        /// The value of the specified key; null when there is none.
        /// </summary>
        /// <param name="key">Key.</param>
        public String GetValue(String key)
        {
            string value;
            return Load().TryGetValue(key, out value) ? value : null;
        }

        /// <summary>
        /// Remove the specified key.
        /// </summary>
        /// <param name="key">Key.</param>
        public void Remove(String key)
        {
            Dictionary<string, string> values = Load();
            // Remove returns false for an absent key, so the file is rewritten only when something
            // changed.
            if (values.Remove(key))
                Save(values);
        }

        private static Dictionary<string, string> Load()
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                // Before the first Save there is no file; the empty dictionary makes GetValue
                // return null.
                if (!store.FileExists(FileName))
                    return values;

                using (BinaryReader reader = new BinaryReader(store.OpenFile(FileName, FileMode.Open)))
                {
                    // Pairs are read until the stream ends; if a key appeared twice, the later
                    // value would win.
                    while (reader.BaseStream.Position < reader.BaseStream.Length)
                        values[reader.ReadString()] = reader.ReadString();
                }
            }
            return values;
        }

        /// <summary>
        /// FileMode.Create truncates any old file, so it ends up holding exactly this dictionary.
        /// </summary>
        private static void Save(Dictionary<string, string> values)
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
            using (BinaryWriter writer = new BinaryWriter(store.OpenFile(FileName, FileMode.Create)))
            {
                foreach (KeyValuePair<string, string> pair in values)
                {
                    // The key must be written before its value, matching the order in which Load
                    // reads them.
                    writer.Write(pair.Key);
                    writer.Write(pair.Value);
                }
            }
        }
    }
}
