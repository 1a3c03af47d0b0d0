// Stand-in for the Xamarin.Forms platform of a phone (what Forms.Init installs on iOS): the platform services
// that Forms needs to run outside a phone. Main-thread work runs at once; members that nothing calls throw.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace StandIn
{
    public class FormsPlatform : IPlatformServices
    {
        /// <summary>
        /// The one call that installs the stand-in, as the app's platform would.
        /// </summary>
        public static void Init()
        {
            Device.PlatformServices = new FormsPlatform();
        }

        public bool IsInvokeRequired { get { return false; } }

        public string RuntimePlatform { get { return Device.iOS; } }

        public OSAppTheme RequestedTheme { get { return OSAppTheme.Light; } }

        public void BeginInvokeOnMainThread(Action action)
        {
            action();
        }

        public Assembly[] GetAssemblies()
        {
            return AppDomain.CurrentDomain.GetAssemblies();
        }

        public Ticker CreateTicker() { throw new NotSupportedException(); }
        public string GetHash(string input) { throw new NotSupportedException(); }
        public string GetMD5Hash(string input) { throw new NotSupportedException(); }
        public Color GetNamedColor(string name) { throw new NotSupportedException(); }
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) { throw new NotSupportedException(); }
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) { throw new NotSupportedException(); }
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) { throw new NotSupportedException(); }
        public IIsolatedStorageFile GetUserStoreForApplication() { return new Store(); }
        public void OpenUriAction(Uri uri) { throw new NotSupportedException(); }
        public void QuitApplication() { throw new NotSupportedException(); }
        public void StartTimer(TimeSpan interval, Func<bool> callback) { throw new NotSupportedException(); }

        /// <summary>
        /// The application's store (Forms keeps its image cache there): a folder under the temporary folder.
        /// </summary>
        class Store : IIsolatedStorageFile
        {
            static readonly string Root = Path.Combine(Path.GetTempPath(), "forms-store");

            public Task CreateDirectoryAsync(string path) { Directory.CreateDirectory(Path.Combine(Root, path)); return Task.FromResult(true); }
            public Task<bool> GetDirectoryExistsAsync(string path) { return Task.FromResult(Directory.Exists(Path.Combine(Root, path))); }
            public Task<bool> GetFileExistsAsync(string path) { return Task.FromResult(File.Exists(Path.Combine(Root, path))); }
            public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) { return Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Path.Combine(Root, path)))); }
            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) { return OpenFileAsync(path, mode, access, FileShare.Read); }
            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) { return Task.FromResult<Stream>(new FileStream(Path.Combine(Root, path), mode, access, share)); }
        }
    }
}
