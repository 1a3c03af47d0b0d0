namespace XLibraryTools
{
    /// <summary>
    /// Techniques for obtaining device attributes or unique identifiers auto generated if the setup has changed 
    /// https://developer.xamarin.com/recipes/ios/other_ios/general/get_a_unique_identifier_when_devices_changed/
    /// </summary>
    public interface ITelephony
    {
        /// <summary>
        /// Three separate identifiers; callers choose which one to depend on.
        /// </summary>
        string GetImei();
        string GetDeviceId();
        string GetUnique();
    }
}
