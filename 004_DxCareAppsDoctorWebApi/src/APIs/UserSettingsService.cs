/*
 * Sends two settings updates to the web API as PUT requests with an empty body. Each returns the
 * reply text on success or null otherwise, using its own HttpClient.
 */
using DxCareAppsDoctorWebApi.Services;
using Miralix.WebApis.ShareModels.Models;
using Miralix.WebApis.ShareModels;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using DxCareAppsDoctorWebApi.APIs;


namespace DxCareAppsDoctorWebApi.APIs
{
	public partial class UserSettingsService : IUserSettingsService
	{
		private IAuthenticationService _authenticationService;

        public UserSettingsService() { }
        public UserSettingsService(
            IAuthenticationService authenticationService)
		{
			_authenticationService = authenticationService;
		}



		public async Task<string> SetUserViewMode4(int index)
		{
			// index goes into the path, so 2 gives .../WorkSpace/SetUserViewMode/2.
			string url = string.Format(this._uri + "api/" + AppProperties.ApiVersion + "/WorkSpace/SetUserViewMode/{0}", index);

			using (var httpClient = new HttpClient())
			{
				// No Authorization header is added to this call, unlike
				// CinterValidationPostTraitement.
				var response = await httpClient.PutAsync(url, new StringContent(""));
				if(response.IsSuccessStatusCode)
				{
					string result = await response.Content.ReadAsStringAsync();
					return result;
				}
				else
				{
					return null;
				}
			}
		}


		public async Task<string> CinterValidationPostTraitement(decimal postTraitment)
		{
			string url = string.Format(this._uri + "api/" + AppProperties.ApiVersion + "/CInter/CinterValidationPostTraitement/{0}", postTraitment);
			using (var httpClient = new HttpClient())
			{
				// Reads _token at call time; if it is null, this line throws and nothing in the
				// method catches it.
				httpClient.DefaultRequestHeaders.Add("Authorization", "Bearer " + this._token.AccessToken);

				var response = await httpClient.PutAsync(url, new StringContent(""));
				if(response.IsSuccessStatusCode)
				{
					string result = await response.Content.ReadAsStringAsync();
					return result;
				}
				else
				{
					return null;
				}
			}
		}


	}
}
