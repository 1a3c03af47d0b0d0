using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace XLibraryTools
{
    /// <summary>
    /// Get informations about the network
    /// </summary>
    public class NetworkInfos
    {
        #region constructors

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="XLibraryTools.NetworkInfos"/> class.
        /// </summary>
        public NetworkInfos()
        {
        }

        #endregion
    }
}
