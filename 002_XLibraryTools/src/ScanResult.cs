namespace XLibraryTools
{
    public class ScanResult
    {
        string _Text;
        /// <summary>
        /// Write-only, so a scanner implementation fills it and readers need another path.
        /// </summary>
        public string Text { set { _Text = value; } }

        public ScanResult()
        {
            
        }
    }
}
