/*
 * Lets each of five services read its WebApi address and token from one authentication service.
 * That is the one in the service's own _authenticationService field when it is set, and otherwise
 * the one registered with Resolver. Both properties go back to that service on every read, so
 * nothing is cached and a token got by a later sign-in is seen at once.
 */
using DxCareAppsDoctorWebApi.OAuth;
using DxCareAppsDoctorWebApi.Services;
using XLabs.Ioc;

namespace DxCareAppsDoctorWebApi.APIs
{
    /// <summary>
    /// The address and the token of the authentication service that a service was given or, without one,
    /// of the one that the Resolver gives.
    /// </summary>
    internal static class ServiceAuthentication
    {
        internal static IAuthenticationService Of(IAuthenticationService given)
        {
            // A given service always wins, even when Resolver holds another; with none given,
            // reading Uri or Token fails if Resolve gives null.
            return given ?? Resolver.Resolve<IAuthenticationService>();
        }
    }

    public partial class CInterService
    {
        private string _uri { get { return ServiceAuthentication.Of(_authenticationService).Uri; } }
        private TokenResponse _token { get { return ServiceAuthentication.Of(_authenticationService).Token; } }
    }

    public partial class LogService
    {
        private string _uri { get { return ServiceAuthentication.Of(_authenticationService).Uri; } }
        private TokenResponse _token { get { return ServiceAuthentication.Of(_authenticationService).Token; } }
    }

    public partial class PatientService
    {
        private string _uri { get { return ServiceAuthentication.Of(_authenticationService).Uri; } }
        private TokenResponse _token { get { return ServiceAuthentication.Of(_authenticationService).Token; } }
    }

    public partial class UserInformationService
    {
        private string _uri { get { return ServiceAuthentication.Of(_authenticationService).Uri; } }
        private TokenResponse _token { get { return ServiceAuthentication.Of(_authenticationService).Token; } }
    }

    public partial class UserSettingsService
    {
        private string _uri { get { return ServiceAuthentication.Of(_authenticationService).Uri; } }
        private TokenResponse _token { get { return ServiceAuthentication.Of(_authenticationService).Token; } }
    }
}
