using System.IO;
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

        /// <summary>
        /// A stream of the file bundled with the app; null when there is no such file.
        /// </summary>
        public Stream GetStream(string fileName)
        {
            string path = NSBundle.MainBundle.PathForResource(Path.GetFileNameWithoutExtension(fileName), Path.GetExtension(fileName).TrimStart('.'));
            if (path == null)
                return null;

            return File.OpenRead(path);
        }
    }
}
