using Foundation;

namespace XLibraryTools
{
    /// <summary>
    /// Manager of all the application ressources.
    /// </summary>
    public class Ressource : IRessource
    {

        #region constructors

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="XLibraryTools.Ressource"/> class.
        /// </summary>
        public Ressource()
        {
        }
        #endregion
    }
}
