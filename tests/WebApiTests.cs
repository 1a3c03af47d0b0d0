/*
 * Exercises authentication, user information and settings, CInter records and server logging
 * against the shared in-process web API. Sign-in results are integer codes. Several services are
 * built without an authentication argument and rely on the one SignedIn registers in the Resolver.
 */
using System;
using System.Threading.Tasks;
using DxCareAppsDoctorWebApi;
using DxCareAppsDoctorWebApi.APIs;
using DxCareAppsDoctorWebApi.OAuth;
using DxCareAppsDoctorWebApi.Services;
using Miralix.WebApis.ShareModels.Models;
using XLabs.Ioc;
using Xunit;

[Collection("WebApi")]
public class WebApiTests
{
    readonly WebApiFixture _server;

    public WebApiTests(WebApiFixture server)
    {
        _server = server;
    }

    [Fact]
    public async Task SignInAndOutGiveTheirCodes()
    {
        var auth = new AuthenticationService();
        // Connect returns 0 on success. A wrong password and a token address on port 1 both give
        // -2, while the second user's credentials give 1111 and leave the service signed out.
        Assert.Equal(0, await _server.SignIn(auth, "dupont", "secret"));
        Assert.True(auth.IsAuthentified);
        Assert.Equal("dupont", auth.UserName);
        auth.Logout();
        Assert.False(auth.IsAuthentified);

        Assert.Equal(-2, await _server.SignIn(auth, "dupont", "wrong"));
        Assert.Equal(1111, await _server.SignIn(auth, "martin", "martin"));
        Assert.False(auth.IsAuthentified);
        Assert.Equal(-2, await auth.Connect(new OAuth2Client(new Uri("http://127.0.0.1:1/token"), "app", "secret"), new UserModel(), "imei"));
    }

    [Fact]
    public async Task UserInformationAndViewMode()
    {
        AuthenticationService auth = await _server.SignedIn();
        // UserInformationService takes no arguments, so it relies on the authentication SignedIn
        // registered.
        Assert.Equal("Dupont", (await new UserInformationService().Get()).FamilyName);
        Assert.Equal("2", await new UserSettingsService(auth).SetUserViewMode4(2));
    }

    [Fact]
    public async Task CInterIsAddedUpdatedAndValidated()
    {
        AuthenticationService auth = await _server.SignedIn();
        var cinter = new CInterService(auth);
        // The JSON responses are matched as substrings, so the property order and spacing in the
        // response matter.
        Assert.Contains("\"PatientId\":3,\"FromUrgences\":true", await cinter.AddCInter(true, 3));
        Assert.Contains("\"PatientId\":3,\"FromUrgences\":false", await cinter.Update_C_Inter(false, 3));
        // Validation uses the registered authentication. An unknown id gives null, and after
        // Logout the call throws a NullReferenceException.
        Assert.Contains("\"PatientId\":3,\"FromUrgences\":false,\"Validated\":true", await new UserSettingsService().CinterValidationPostTraitement(2));

        Assert.Null(await cinter.AddCInter(true, 99));
        Assert.Null(await new UserSettingsService(auth).CinterValidationPostTraitement(99));
        auth.Logout();
        await Assert.ThrowsAsync<NullReferenceException>(() => new UserSettingsService(auth).CinterValidationPostTraitement(2));
    }

    [Fact]
    public async Task LogReachesTheServerWhileDebugIsSet()
    {
        await _server.SignedIn();
        Resolver.Register<ILogService>(new LogService());
        // The Log.i call made before DEBUG is set must not reach the server, which is checked last
        // by the absence of "quiet". Once DEBUG is true, all four levels are sent.
        Log.i("Test", "quiet");
        Log.DEBUG = true;
        Log.d("Test", "debug");
        Log.i("Test", "info");
        Log.w("Test", "warning");
        Log.e("Test", "error");
        Log.DEBUG = false;

        // Logged polls the server output for up to five seconds per line, so lines written after
        // the calls return still count.
        Assert.True(_server.Logged("[Debug] Test: debug"));
        Assert.True(_server.Logged("[Infos] Test: info"));
        Assert.True(_server.Logged("[Warning] Test: warning"));
        Assert.True(_server.Logged("[Error] Test: error"));
        // This negative check runs only after the four expected lines have been found.
        Assert.DoesNotContain("quiet", _server.Output);
    }
}
