/*
 * Contract for a string key-value store with add, read and remove operations.
 */
namespace XLibraryTools
{
    public interface ISettings
    {
        void AddKeyValue(string key, string value);
        string GetValue(string key);
        void Remove(string key);
    }
}
