/*
 * Gets an access token by the OAuth2 resource owner password grant. The client id and secret fixed
 * at construction are posted with the user's name and password as a URL-encoded form to the token
 * address, and the JSON answer is read into a TokenResponse.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace DxCareAppsDoctorWebApi.OAuth
{
    public class OAuth2Client
    {
        private readonly Uri _address;
        private readonly string _clientId;
        private readonly string _clientSecret;

        public OAuth2Client(Uri address, string clientId, string clientSecret)
        {
            this._address = address;
            this._clientId = clientId;
            this._clientSecret = clientSecret;
        }

        /// <summary>
        /// Posts the OAuth2 password grant; null when no answer came.
        /// </summary>
        public async Task<TokenResponse> RequestResourceOwnerPasswordAsync(string userName, string password)
        {
            FormUrlEncodedContent form = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                { "grant_type", "password" },
                { "username", userName },
                { "password", password },
                { "client_id", this._clientId },
                { "client_secret", this._clientSecret }
            });

            try
            {
                using (HttpClient httpClient = new HttpClient())
                {
                    // Any status, an error status included, goes on to be read, so a refused grant
                    // comes back as a TokenResponse carrying the server's error rather than as
                    // null.
                    HttpResponseMessage response = await httpClient.PostAsync(this._address, form);
                    string result = await response.Content.ReadAsStringAsync();
                    return JsonConvert.DeserializeObject<TokenResponse>(result);
                }
            }
            catch (HttpRequestException)
            {
                // Only HttpRequestException is caught here; any other failure reaches the caller.
                return null;
            }
        }
    }
}
