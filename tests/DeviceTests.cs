/*
 * Checks the device helpers against iOS-style APIs: audio playback and recording, camera photo and
 * barcode scanning, persistent settings, vendor-based identifiers, app version, bundled resources
 * and a progress dialog. Several tests read a private field through the Field helper to inspect
 * the native object a helper holds. The camera and microphone are fed through static values that
 * are set before each call.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using AVFoundation;
using Foundation;
using StandIn;
using UIKit;
using XLibraryTools;
using Xunit;

public class DeviceTests
{
    /// <summary>
    /// Reads a private instance field by reflection. GetField returns null for an absent or public
    /// name, which makes GetValue throw, so a renamed field fails the test here.
    /// </summary>
    static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    [Fact]
    public void AudioPlayPlaysFileBytesAndStream()
    {
        var audio = new AudioPlay();
        string file = Path.GetTempFileName();
        // Each Start is expected to replace _player, which is why the field is read again after
        // every call. A file path must end up as the player's URL path.
        audio.Start(file);
        Assert.Equal(file, Field<AVAudioPlayer>(audio, "_player").Url.Path);

        audio.Start(new MemoryStream(new byte[] { 1, 2 }));
        // Pause on the player created from the two-byte stream must leave it not playing.
        audio.Pause();
        Assert.False(Field<AVAudioPlayer>(audio, "_player").Playing);

        audio.Start(new byte[] { 3 });
        // The player is kept in a local so that Stop can be checked on this same instance.
        AVAudioPlayer player = Field<AVAudioPlayer>(audio, "_player");
        Assert.Equal(new byte[] { 3 }, player.Data.ToArray());
        Assert.True(player.Playing);
        audio.Stop();
        Assert.False(player.Playing);
        audio.Dispose();
    }

    [Fact]
    public void RecorderKeepsWhatItHeardWhileRecording()
    {
        var recorder = new AudioRecorder();
        // Bytes handed to the microphone are kept only while recording. The 9 handed before the
        // first Start and the 9 handed during the pause must both be dropped, leaving 1, 2, 3, 4.
        Microphone.Hand(new byte[] { 9 });
        recorder.Start();
        Microphone.Hand(new byte[] { 1, 2 });
        recorder.Pause();
        Microphone.Hand(new byte[] { 9 });
        recorder.Start();
        Microphone.Hand(new byte[] { 3, 4 });
        recorder.Stop();

        Assert.Equal(new byte[] { 1, 2, 3, 4 }, recorder.GetRawBytes());
        byte[] wave = recorder.GetWaveBytes();
        // The wave bytes follow the 44-byte WAV header layout. Offset 4 holds the RIFF size, 36
        // plus the data length, so 36 + 4 = 40 here. Offset 22 holds 1 channel, offset 24 the
        // 44100 Hz sample rate, offset 34 16 bits per sample and offset 40 the data length 4, and
        // the raw samples start at 44.
        Assert.Equal("RIFF", System.Text.Encoding.ASCII.GetString(wave, 0, 4));
        Assert.Equal(36 + 4, BitConverter.ToInt32(wave, 4));
        Assert.Equal(1, BitConverter.ToInt16(wave, 22));
        Assert.Equal(44100, BitConverter.ToInt32(wave, 24));
        Assert.Equal(16, BitConverter.ToInt16(wave, 34));
        Assert.Equal(4, BitConverter.ToInt32(wave, 40));
        Assert.Equal(new byte[] { 1, 2, 3, 4 }, wave.Skip(44));
        recorder.Dispose();
    }

    [Fact]
    public async Task CamPhotoTakesThePhotoTheCameraSees()
    {
        // The camera returns the file Camera.Photo names, so its bytes are written first. The
        // photo is expected to be copied into a directory named Photos with the same two bytes.
        Camera.Photo = Path.GetTempFileName();
        File.WriteAllBytes(Camera.Photo, new byte[] { 0xFF, 0xD8 });
        var cam = new CamPhoto();

        string path = await cam.TakePhotoAsync();
        Assert.Equal("Photos", Path.GetFileName(Path.GetDirectoryName(path)));
        Assert.Equal(new byte[] { 0xFF, 0xD8 }, File.ReadAllBytes(path));
        // The stream variant must give the same two-byte photo.
        using (var stream = await cam.TakePhotoStreamAsync())
            Assert.Equal(2, stream.Length);
    }

    [Fact]
    public async Task ScannerReadsTheCodeInTheFrame()
    {
        // A 200 by 200 QR code is rendered to pixel data and set as the camera frame, so the
        // scanner must decode the exact text back.
        var writer = new ZXing.BarcodeWriterPixelData { Format = ZXing.BarcodeFormat.QR_CODE, Options = { Width = 200, Height = 200 } };
        var pixels = writer.Write("NIP 0042");
        Camera.Frame = pixels.Pixels;
        Camera.FrameWidth = pixels.Width;
        Camera.FrameHeight = pixels.Height;
        Assert.Equal("NIP 0042", (await new Scanner().Scan()).Text);

        // A blank frame of 200 × 200 × 4 bytes, and then no frame at all, must each give a result
        // whose Text is null rather than an exception.
        Camera.Frame = new byte[200 * 200 * 4];
        Assert.Null((await new Scanner().Scan()).Text);
        Camera.Frame = null;
        Assert.Null((await new Scanner().Scan()).Text);
    }

    [Fact]
    public void SettingsLastAcrossInstances()
    {
        // Each call uses a new Settings instance, so the value must persist outside the object.
        // The value holds an equals sign and a newline to check that it is stored unaltered.
        new Settings().AddKeyValue("test.key", "a=b\nc");
        Assert.Equal("a=b\nc", new Settings().GetValue("test.key"));
        new Settings().Remove("test.key");
        Assert.Null(new Settings().GetValue("test.key"));
        // Removing a key that is already gone is expected not to throw.
        new Settings().Remove("test.key");
    }

    [Fact]
    public void UniqueIdLastsUntilVendorIdChanges()
    {
        var telephony = new Telephony();
        // The device id and the IMEI are both expected to equal the vendor identifier string.
        string vendorId = UIDevice.CurrentDevice.IdentifierForVendor.AsString();
        Assert.Equal(vendorId, telephony.GetDeviceId());
        Assert.Equal(vendorId, telephony.GetImei());

        // GetUnique must give the same value across Telephony instances while the vendor id holds,
        // and a different one once IdentifierForVendor is replaced.
        string unique = telephony.GetUnique();
        Assert.Equal(unique, new Telephony().GetUnique());
        UIDevice.CurrentDevice.IdentifierForVendor = new NSUuid();
        Assert.NotEqual(unique, telephony.GetUnique());
    }

    [Fact]
    public void ToolsGiveTheAppVersion()
    {
        // GetVersion must match the entry assembly's version string.
        Assert.Equal(Assembly.GetEntryAssembly().GetName().Version.ToString(), new Tools().GetVersion());
    }

    [Fact]
    public void RessourceOpensABundledFile()
    {
        // The test assembly itself serves as the bundled file. A missing name must give null
        // rather than throw.
        using (Stream stream = new Ressource().GetStream("Program.Tests.dll"))
            Assert.True(stream.Length > 0);
        Assert.Null(new Ressource().GetStream("missing.txt"));
    }

    [Fact]
    public void ProgressDialogShowsAndDismissesItsMessage()
    {
        // Build sets the message and LoadingShow makes the alert held in _alert visible.
        // LoadingDismiss must then hide that same alert.
        var dialog = new ProgressDialog();
        dialog.Build("Envoi...");
        dialog.LoadingShow();
        UIAlertView alert = Field<UIAlertView>(dialog, "_alert");
        Assert.Equal("Envoi...", alert.Message);
        Assert.True(alert.Visible);
        dialog.LoadingDismiss();
        Assert.False(alert.Visible);
    }
}
