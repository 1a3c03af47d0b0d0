// Stand-in for XLabs.Platform.Services.Media (XLabs is not served by NuGet): the media picker as a camera.
// The photo it takes is the image file handed to StandIn.Camera, saved where the storage options say.
using System;
using System.IO;
using System.Threading.Tasks;

namespace XLabs.Platform.Services.Media
{
    public class CameraMediaStorageOptions
    {
        public string Directory { get; set; }

        public string Name { get; set; }
    }

    public class MediaFile
    {
        readonly Func<Stream> _streamGetter;

        public MediaFile(string path, Func<Stream> streamGetter)
        {
            Path = path;
            _streamGetter = streamGetter;
        }

        public string Path { get; private set; }

        public Stream Source
        {
            get { return _streamGetter(); }
        }
    }

    public interface IMediaPicker
    {
        Task<MediaFile> TakePhotoAsync(CameraMediaStorageOptions options);
    }

    public class MediaPicker : IMediaPicker
    {
        public Task<MediaFile> TakePhotoAsync(CameraMediaStorageOptions options)
        {
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), options.Directory ?? "");
            string path = System.IO.Path.Combine(folder, options.Name);
            Directory.CreateDirectory(folder);
            File.Copy(StandIn.Camera.Photo, path, true);
            return Task.FromResult(new MediaFile(path, () => File.OpenRead(path)));
        }
    }
}
