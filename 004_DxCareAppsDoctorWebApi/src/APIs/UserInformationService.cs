/*
 * Fetches the current user's information from the UserInformation endpoint and turns the reply
 * into a UserInformationsModel, returning null for anything but HTTP 200.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Miralix.WebApis.ShareModels.Models;
using DxCareAppsDoctorWebApi.Services;




namespace DxCareAppsDoctorWebApi.APIs
{
    public partial class UserInformationService : IUserInformationService
    {
        private readonly IAuthenticationService _authenticationService;

        public UserInformationService() 
        {
        }

        /// <summary>
        /// This constructor is private, so outside code can only use the parameterless constructor,
        /// which leaves _authenticationService null.
        /// </summary>
        private UserInformationService(IAuthenticationService authenticationService)
        {
            _authenticationService = authenticationService;
        }

        public async Task<UserInformationsModel> Get()
        { 
            string url = string.Format(this._uri + "api/" +AppProperties.ApiVersion + "/UserInformation/");
            using (HttpClient httpClient = new HttpClient())
            {
                httpClient.DefaultRequestHeaders.Accept.Clear();
                httpClient.DefaultRequestHeaders.TryAddWithoutValidation("Accept", "Miralix.Digiposte.API/3.1.0.0 (content=application/json; x-api-version=3.1.0.0; charset=UTF-8)");

                HttpResponseMessage responseMessage = await httpClient.GetAsync(url);
                string strResult = await responseMessage.Content.ReadAsStringAsync();

                // JToken.FromObject on a string makes a JSON string token that holds the raw reply
                // text rather than parsed JSON, and FromJson receives that token.
                if (responseMessage.StatusCode == System.Net.HttpStatusCode.OK)
                    return UserInformationsModel.FromJson(JToken.FromObject(strResult));

                return null;
            }


        }


  
    }
}
