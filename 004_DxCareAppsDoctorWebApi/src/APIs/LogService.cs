/*
 * Sends log lines to the web API's Logs endpoints, one method per level, and every method follows
 * the same path. It returns at once unless Log.DEBUG is true. Otherwise it builds a fresh
 * HttpClient with a bearer token from _token and a JSON Accept header, puts the escaped tag and
 * message into the URL, sends a GET and reads the reply. The methods are async void, so callers
 * cannot await them or see their outcome. Any failure, whether an HTTP status or a thrown
 * exception, ends silently inside the method.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using Miralix.WebApis.ShareModels.Models;
using Miralix.WebApis.ShareModels;
using DxCareAppsDoctorWebApi.Services;
using System.Net;

namespace DxCareAppsDoctorWebApi.APIs
{
    public partial class LogService : ILogService
    {
        /// <summary>
        /// Set only by the one-argument constructor; the logging methods here read _token and _uri
        /// instead.
        /// </summary>
        private readonly IAuthenticationService _authenticationService;

        public LogService() 
        {
        }

        public LogService(IAuthenticationService authenticationService) 
        {
            _authenticationService = authenticationService;
        }

        /// <summary>
        /// Debug-level entry point; the other three levels repeat these steps with a different
        /// endpoint name.
        /// </summary>
        public async void DxLogDebug(string tag, string msg)
        {
            // Log.DEBUG starts false, so nothing is sent until some code sets it to true.
            if (Log.DEBUG == false)
                return;

            // Also catches the exception raised when _uri or _token is null, so a call made before
            // either is set simply does nothing.
            try
            {
                using (HttpClient httpClient = new HttpClient())
                {
                    httpClient.BaseAddress = new System.Uri(this._uri);
                    httpClient.DefaultRequestHeaders.Add("Authorization", "Bearer " + this._token.AccessToken);
                    httpClient.DefaultRequestHeaders.Add("Accept", "application/json; charset=utf-8");

                    // EscapeDataString also escapes '/' and ',', so the comma between the two
                    // segments stays the only separator. For example, tag "A/B" with a null msg
                    // gives .../LogDebug/A%2FB, with an empty second segment.
                    string url = string.Format(this._uri + "api/" + AppProperties.ApiVersion + "/Logs/LogDebug/{0},{1}", Uri.EscapeDataString(tag ?? ""), Uri.EscapeDataString(msg ?? ""));

                    HttpResponseMessage response = await httpClient.GetAsync(url);

                    // The body is read and discarded, and both a failing and a successful status
                    // end the method with no result.
                    await response.Content.ReadAsStringAsync();
                    if (response.IsSuccessStatusCode == false)
                    {
                        return;
                    }
                }
            }
            catch (Exception)
            {
                return;
            }
        }

         
        public async void DxLogInfos(string tag, string msg)
        {
            if (Log.DEBUG == false)
                return;

            try
            {
                using (HttpClient httpClient = new HttpClient())
                {
                    httpClient.BaseAddress = new System.Uri(this._uri);
                    httpClient.DefaultRequestHeaders.Add("Authorization", "Bearer " + this._token.AccessToken);
                    httpClient.DefaultRequestHeaders.Add("Accept", "application/json; charset=utf-8");

                    // Unlike the debug and warning variants, this path is relative and is resolved
                    // against BaseAddress. It matches the concatenated form only when _uri ends
                    // with a slash.
                    string url = string.Format("api/" + AppProperties.ApiVersion + "/Logs/LogInfos/{0},{1}", Uri.EscapeDataString(tag ?? ""), Uri.EscapeDataString(msg ?? ""));
                    HttpResponseMessage response = await httpClient.GetAsync(url);

                    await response.Content.ReadAsStringAsync();
                    if (response.IsSuccessStatusCode == false)
                    {
                        return;
                    }
                }
            }
            catch (Exception)
            {
                return;
            }
        }


        public async void DxLogWarning(string tag, string msg)
        {
            if (Log.DEBUG == false)
                return;

            try
            {
                using (HttpClient httpClient = new HttpClient())
                {
                    httpClient.BaseAddress = new System.Uri(this._uri);
                    httpClient.DefaultRequestHeaders.Add("Authorization", "Bearer " + _token.AccessToken);
                    httpClient.DefaultRequestHeaders.Add("Accept", "application/json; charset=utf-8");

                    // This is an absolute URL built from _uri, as in DxLogDebug, so BaseAddress
                    // plays no part in it.
                    string url = string.Format(this._uri + "api/" + AppProperties.ApiVersion + "/Logs/LogWarning/{0},{1}", Uri.EscapeDataString(tag ?? ""), Uri.EscapeDataString(msg ?? ""));
                    HttpResponseMessage response = await httpClient.GetAsync(url);

                    await response.Content.ReadAsStringAsync();
                    if (response.IsSuccessStatusCode == false)
                    {
                        return;
                    }
                }
            }
            catch (Exception)
            {
                return;
            }
        }


        public async void DxLogError(string tag, string msg)
        {
            if (Log.DEBUG == false)
                return;

            try
            {
                using (HttpClient httpClient = new HttpClient())
                {
                    httpClient.BaseAddress = new System.Uri(this._uri);
                    httpClient.DefaultRequestHeaders.Add("Authorization", "Bearer " + _token.AccessToken);
                    httpClient.DefaultRequestHeaders.Add("Accept", "application/json; charset=utf-8");

                    // This relative path is resolved against BaseAddress, as in DxLogInfos.
                    string url = string.Format("api/" + AppProperties.ApiVersion + "/Logs/LogError/{0},{1}", Uri.EscapeDataString(tag ?? ""), Uri.EscapeDataString(msg ?? ""));
                    HttpResponseMessage response = await httpClient.GetAsync(url);

                    await response.Content.ReadAsStringAsync();
                    if (response.IsSuccessStatusCode == false)
                    {
                        return;
                    }
                }
            }
            catch (Exception)
            {
                return;
            }
        }

    }
}
