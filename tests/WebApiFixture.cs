using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DxCareAppsDoctorWebApi.APIs;
using DxCareAppsDoctorWebApi.OAuth;
using DxCareAppsDoctorWebApi.Services;
using Microsoft.AspNetCore.Builder;
using Miralix.WebApis.ShareModels.Models;
using XLabs.Ioc;
using Xunit;

/// <summary>
/// The WebApi stand-in, started in-process on a free loopback port for the tests of the "WebApi" collection.
/// </summary>
public class WebApiFixture : IDisposable
{
    readonly StringWriter _output = new StringWriter();
    readonly WebApplication _app;
    public readonly string Address;

    public WebApiFixture()
    {
        _app = WebApiServer.Start("http://127.0.0.1:0/", TextWriter.Synchronized(_output));
        Address = _app.Urls.First() + "/";
    }

    /// <summary>
    /// The user of the data file signed in, registered in the Resolver as the app does.
    /// </summary>
    public async Task<AuthenticationService> SignedIn()
    {
        var auth = new AuthenticationService();
        Assert.Equal(0, await SignIn(auth, "dupont", "secret"));
        Resolver.Register<IAuthenticationService>(auth);
        return auth;
    }

    public async Task<int> SignIn(AuthenticationService auth, string userName, string password)
    {
        auth.Connect(message => { }, Address, "app", "secret");
        return await auth.Connect(new OAuth2Client(new Uri(Address + "token"), "app", "secret"), new UserModel { UserName = userName, Password = password }, "imei");
    }

    /// <summary>
    /// Waits, five seconds at most, for the server's output to hold the line.
    /// </summary>
    public bool Logged(string line)
    {
        for (int i = 0; i < 50 && !Output.Contains(line); i++)
            Thread.Sleep(100);
        return Output.Contains(line);
    }

    public string Output
    {
        get { return _output.ToString(); }
    }

    public void Dispose()
    {
        _app.StopAsync().Wait();
    }
}

[CollectionDefinition("WebApi")]
public class WebApiCollection : ICollectionFixture<WebApiFixture>
{
}
