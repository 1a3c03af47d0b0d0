// Stand-in for the Foundation members of Xamarin.iOS that XLibraryTools.iOS calls, outside a phone.
// The main bundle is the program's folder; its short version is the entry assembly's version.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Foundation
{
    public class NSObject : IDisposable
    {
        public static NSObject FromObject(object value)
        {
            if (value is NSObject)
                return (NSObject)value;
            // Anything that is not an NSObject goes through Convert.ToInt32, so a string becomes a
            // number or throws, where Xamarin.iOS gives an NSString.
            return NSNumber.FromInt32(Convert.ToInt32(value));
        }

        public virtual void Dispose()
        {
        }
    }

    public class NSString : NSObject
    {
        readonly string _value;

        public NSString(string value)
        {
            _value = value;
        }

        public override string ToString()
        {
            return _value;
        }
    }

    public class NSNumber : NSObject
    {
        public int Int32Value { get; private set; }

        public static NSNumber FromInt32(int value)
        {
            return new NSNumber { Int32Value = value };
        }
    }

    public class NSError : NSObject
    {
    }

    public class NSUuid : NSObject
    {
        readonly Guid _value = Guid.NewGuid();

        public string AsString()
        {
            return _value.ToString().ToUpperInvariant();
        }
    }

    public class NSDictionary : NSObject
    {
        readonly Dictionary<NSObject, NSObject> _values = new Dictionary<NSObject, NSObject>();

        public NSObject this[NSObject key]
        {
            // A missing key throws KeyNotFoundException here, where Xamarin.iOS gives null. Keys
            // also match by reference, since NSObject does not override Equals, unlike the isEqual
            // comparison of the real NSDictionary.
            get { return _values[key]; }
        }

        public static NSDictionary FromObjectsAndKeys(object[] objects, object[] keys)
        {
            var dictionary = new NSDictionary();
            for (int i = 0; i < keys.Length; i++)
                dictionary._values[FromObject(keys[i])] = FromObject(objects[i]);
            return dictionary;
        }
    }

    public class NSUrl : NSObject
    {
        public string Path { get; private set; }

        public static NSUrl FromFilename(string path)
        {
            return new NSUrl { Path = path };
        }
    }

    public class NSData : NSObject
    {
        byte[] _bytes;

        public static NSData FromArray(byte[] bytes)
        {
            return new NSData { _bytes = bytes };
        }

        public static NSData FromStream(Stream stream)
        {
            var copy = new MemoryStream();
            stream.CopyTo(copy);
            return FromArray(copy.ToArray());
        }

        public byte[] ToArray()
        {
            return _bytes;
        }
    }

    public class NSBundle : NSObject
    {
        public static readonly NSBundle MainBundle = new NSBundle();

        public string BundlePath
        {
            get { return AppContext.BaseDirectory; }
        }

        public NSObject ObjectForInfoDictionary(string key)
        {
            if (key != "CFBundleShortVersionString")
                return null;
            return new NSString(Assembly.GetEntryAssembly().GetName().Version.ToString());
        }

        public string PathForResource(string name, string ofType)
        {
            string path = System.IO.Path.Combine(BundlePath, string.IsNullOrEmpty(ofType) ? name : name + "." + ofType);
            return File.Exists(path) ? path : null;
        }
    }
}
