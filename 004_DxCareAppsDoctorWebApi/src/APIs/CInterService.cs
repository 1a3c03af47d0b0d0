/*
 * Sends two requests to the CInter endpoints of the web API. Both URLs are built from the base
 * address in _uri plus the AppProperties.ApiVersion segment. Each call creates and disposes its
 * own HttpClient and sends no Authorization header. Each returns the raw response text or null,
 * and any parsing is left to the caller.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Miralix.WebApis.ShareModels.Models;
using DxCareAppsDoctorWebApi.Services;



namespace DxCareAppsDoctorWebApi.APIs
{
    public partial class CInterService : ICInterService
    {
        /// <summary>
        /// Set only by the one-argument constructor; the parameterless constructor leaves it null.
        /// </summary>
        private readonly IAuthenticationService _authenticationService;

         public CInterService() { }
        public CInterService(IAuthenticationService authenticationService)
        {
            _authenticationService = authenticationService;
        }

        public async Task<string> AddCInter(bool fromUrgences, decimal patientId)
        {

            // The bool and the decimal are formatted into the path as comma-separated segments, so
            // true and 42 give .../CInter/Add_CInter/True,42.
            string url = string.Format(this._uri + "api/" + AppProperties.ApiVersion + "/CInter/Add_CInter/{0},{1}", fromUrgences, patientId);
            using (var httpClient = new HttpClient())
            {
                httpClient.DefaultRequestHeaders.Accept.Clear();
                httpClient.DefaultRequestHeaders.TryAddWithoutValidation("Accept", "Miralix.Digiposte.API/3.1.0.0 (content=application/json; x-api-version=3.1.0.0; charset=UTF-8)");

                HttpResponseMessage responseMessage = await httpClient.GetAsync(url);
                string strResult = await responseMessage.Content.ReadAsStringAsync();

                // Only an exact 200 counts as success here; any other 2xx code, such as 204, also
                // returns null.
                if (responseMessage.StatusCode == System.Net.HttpStatusCode.OK)
                    return strResult;

                return null;
            }
        }

        public async Task<string> Update_C_Inter(bool i_from_urgences, decimal i_patientId)
        {
            
                // The same two values go into the query string here, so false and 7 give
                // ...?fromUrgences=False&patientId=7.
                string url = string.Format(this._uri + @"api/" + AppProperties.ApiVersion + "/CInter/Update_C_Inter?fromUrgences={0}&patientId={1}", i_from_urgences, i_patientId);

                using (HttpClient httpClient = new HttpClient())
                {
                    httpClient.DefaultRequestHeaders.Accept.Clear();
                    httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    // The PUT carries an empty string body, so every input travels in the URL.
                    HttpResponseMessage response = await httpClient.PutAsync(url, new StringContent(""));
                if (response.IsSuccessStatusCode)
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
