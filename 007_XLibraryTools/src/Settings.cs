using System;
using System.Collections.Generic;
using KeyVal = System.Collections.Generic.KeyValuePair<string, object>;
using System.IO.IsolatedStorage;

namespace XLibraryTools
{
    /// <summary>
    /// Global strong type application settings
    /// </summary>
    public class Settings : ISettings
    {
        /// <summary>
        /// Add a new key and value to the settings.
        /// </summary>
        /// <param name="key">Key.</param>
        /// <param name="value">Value.</param>
        public void AddKeyValue(String key, String value)
        {

        }

        /// <summary>
        /// Remove the specified key.
        /// </summary>
        /// <param name="key">Key.</param>
        public void Remove(String key)
        {

        }
    }
}
