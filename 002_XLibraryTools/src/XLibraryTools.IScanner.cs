/*
 * Contract for an asynchronous scan that yields a ScanResult holding text.
 */
using System.Threading.Tasks;

namespace XLibraryTools
{
    public interface IScanner
    {
        Task<ScanResult> Scan();
    }
}
