/*
 * Carries the text of one scan, returned by IScanner.Scan.
 */
namespace XLibraryTools
{
    public class ScanResult
    {
        string _Text;
        public string Text { get { return _Text; } set { _Text = value; } }

        public ScanResult()
        {
            
        }
    }
}
