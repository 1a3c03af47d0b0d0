using System.Threading.Tasks;
using Miralix.WebApis.ShareModels.Models;
using DxCareAppsDoctorWebApi.OAuth;

namespace DxCareAppsDoctorWebApi.Services
{
    /// <summary>
    /// Signs the user in and out, and gives the other services the address and the token that it holds.
    /// </summary>
    public interface IAuthenticationService
    {
        string Uri { get; }
        TokenResponse Token { get; }
        bool IsAuthentified { get; }
        string UserName { get; }
        void Connect(System.Action<string> log, string uri, string clientId, string clientSecret);
        void Connect(string uri, string clientId, string clientSecret);
        Task<int> Connect(OAuth2Client ap, UserModel user, string imei);
        void Logout();
    }
}
