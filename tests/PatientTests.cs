/*
 * Runs the patient service against the in-process web API of the shared fixture. The fixture's
 * SignedIn signs a user in and registers the authentication service in the Resolver. Tests cover
 * patient lookup by number or id, patients of a treatment post, document types and files,
 * behaviour after logout, and photo upload with progress messages. One test reads a file to upload
 * from a minimal server built inside the test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DxCareAppsDoctorWebApi;
using DxCareAppsDoctorWebApi.APIs;
using DxCareAppsDoctorWebApi.Models;
using Microsoft.AspNetCore.Builder;
using Miralix.WebApis.ShareModels.Models;
using Xunit;

/// <summary>
/// Joins the WebApi collection, so its tests share one WebApiFixture and do not run in parallel
/// with the collection's other tests.
/// </summary>
[Collection("WebApi")]
public class PatientTests
{
    readonly WebApiFixture _server;

    public PatientTests(WebApiFixture server)
    {
        _server = server;
    }

    [Fact]
    public async Task IdentifyAPatient()
    {
        // Unknown numbers and ids are expected to give null rather than throw. The movement
        // variant must return a movement id above 23.
        var patients = new PatientService(await _server.SignedIn());
        Assert.Equal("Bernard", (await patients.Set_PatientPost("0001")).LastName);
        MyPatientModel moved = await patients.Set_PatientPostWithMvt("0002");
        Assert.Equal("Petit", moved.LastName);
        Assert.True(moved.LastMouvementId > 23);
        Assert.Equal("0003", (await patients.Set_PatientPut(3)).Nip);
        Assert.Null(await patients.Set_PatientPost("9999"));
        Assert.Null(await patients.Set_PatientPut(99));
    }

    [Fact]
    public async Task PatientsOfATreatmentPost()
    {
        await _server.SignedIn();
        // The service is built without an argument after SignedIn, so it is expected to take the
        // authentication registered in the Resolver.
        var patients = new PatientService();
        Assert.Equal(new[] { "0001", "0002" }, (await patients.GetWithPostE2(1)).Select(p => p.Nip));
        Assert.Equal("Moreau", (await patients.GetFromPortableId(2)).Single().LastName);
        Assert.Null(await patients.GetWithPostE2(99));
    }

    [Fact]
    public async Task FilesAndDocumentTypes()
    {
        var patients = new PatientService(await _server.SignedIn());
        // CategoryId is static and must be set before the call. With 3, the document type list
        // must hold a single type.
        MyDicteeProperties.CategoryId = 3;
        Assert.Equal("PHO", (await patients.Get_Document_Type()).Single().Code);
        Assert.Contains(await patients.GetMyDicteeFiles(1), f => f.FileName == "ecg.jpg" && f.Nip == "0001");
    }

    [Fact]
    public async Task ListsAreEmptyWithoutAToken()
    {
        // After Logout the file and type lists come back empty, while GetWithPostE2 throws a
        // NullReferenceException.
        var auth = await _server.SignedIn();
        auth.Logout();
        var patients = new PatientService(auth);
        Assert.Empty(await patients.GetMyDicteeFiles(1));
        Assert.Empty(await patients.Get_Document_Type());
        await Assert.ThrowsAsync<NullReferenceException>(() => patients.GetWithPostE2(1));
    }

    [Fact]
    public async Task SendPhotos()
    {
        var patients = new PatientService(await _server.SignedIn());
        MyPatientModel patient = await patients.Set_PatientPut(2);
        var photo = new PhotoPatientFileModel { FileName = "plaie.jpg", BlobCrypte = new byte[] { 1, 2, 3 }, Date = DateTime.Today, DirPhysicalPath = "/photos/plaie.jpg" };
        var status = new List<string>();

        // The status callback gets one numbered transfer message per file, 1/1 here, and then a
        // final message. It returns a completed task so SendFiles can await it.
        PatientFileModel sent = (await patients.SendFiles(patient, new List<PhotoPatientFileModel> { photo }, s => { status.Add(s); return Task.FromResult(0); })).Single();

        Assert.Equal(new[] { "Transfert 1/1 du fichier...", "Transfert terminé...." }, status);
        // The sent file must carry the patient's id and names and the unchanged blob. It must
        // afterwards be listed among the patient's files with its physical path.
        Assert.Equal(2, sent.PatientId);
        Assert.Equal("Petit Anne", sent.PatientNames);
        Assert.Equal(new byte[] { 1, 2, 3 }, sent.BlobCrypte);
        Assert.Contains(await patients.GetMyDicteeFiles(2), f => f.FileId == sent.FileId && f.DirPhysicalPath == "/photos/plaie.jpg");
    }

    [Fact]
    public async Task DicteeFileToUploadIsRead()
    {
        // A minimal server on a free loopback port answers only the upload route. Its body puts a
        // "0" before the JSON object, and the parsed file must still have the JSON's file name.
        WebApplication app = WebApplication.Create();
        app.Urls.Add("http://127.0.0.1:0");
        app.MapGet("/api/2.0.0.0/Patient/GetPatientFilesToUpload", () => "0{\"FileName\":\"dictee.wav\"}");
        await app.StartAsync();
        var auth = new AuthenticationService();
        // The authentication is pointed at the minimal server through this overload, without the
        // token sign-in the fixture performs.
        auth.Connect(app.Urls.First() + "/", "app", "secret");

        MyDicteePatientFileModel file = await new PatientService(auth).GetPatientFileToUpload(new MyPatientModel(), "{}", new MyDicteePatientFileModel(), 0, false);
        await app.StopAsync();
        Assert.Equal("dictee.wav", file.FileName);
    }
}
