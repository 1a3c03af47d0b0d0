using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Miralix.WebApis.ShareModels.Models;
using DxCareAppsDoctorWebApi.OAuth;
using DxCareAppsDoctorWebApi.Services;

namespace DxCareAppsDoctorWebApi.APIs
{
    public class AuthenticationService : IAuthenticationService
    {
        private System.Action<string> _log;
        private TokenResponse _token;
        private string _clientSecret;
        private string _clientId;
        private string _uri;

        public AuthenticationService()
        {
        }

        public string Uri
        {
            get
            {
                return this._uri;
            }
        }

        public TokenResponse Token
        {
            get
            {
                return this._token;
            }
        }

        public bool IsAuthentified
        {
            get
            {
                return _token != null;
            }
        }

        public string UserName
        {
            get
            {
                if (! IsAuthentified)
                    return "";

                return this._token.UserName;
            }
        }

        public   void Connect(System.Action<string> log, string uri, string clientId, string clientSecret)
        {
            this._uri = uri;
            this._clientId = clientId;
            this._clientSecret = clientSecret;
            this._log = log;
            this._token = null;

        }

		public void Connect(string uri, string clientId, string clientSecret)
		{
			this._uri = uri;
			this._clientId = clientId;
			this._clientSecret = clientSecret;
			this._log = delegate { };
			this._token = null;
		}

		public async Task<int> Connect(OAuth2Client ap, UserModel user, string imei)
        {
#if DEBUG
            if (_log == null)
                throw new System.ApplicationException("_log est null");
#endif
            TokenResponse tr = await ap.RequestResourceOwnerPasswordAsync(user.UserName, user.Password);
            if (tr == null)
            {
                _token = null;
                return -2;
            }

            int code;
            if (int.TryParse(tr.Error, out code) == false)
            {
                _token = null;
                if (string.CompareOrdinal(tr.Error, "invalid_grant") == 0)
                    return -2;

                return -1;
            }

            if (code == 1111)
            {
				Logout();
                return 1111;
            }

            _token = tr;

            return 0;
        }

        public  void Logout()
        {
            if (IsAuthentified == false)
                return;

            this._token = null;
        }

        private async Task<bool> UnlockMe2(string userId)
        {
            if (IsAuthentified == false)
                return true;

            Logout();
            return true;
        }

        internal async Task<VersionsModel> VersionCurrent()
        {
            string url = string.Format(this._uri + "api/" + AppProperties.ApiVersion + "/Authentication/");

            using (HttpClient httpClient = new HttpClient())
            {
                httpClient.DefaultRequestHeaders.Clear();
                httpClient.DefaultRequestHeaders.Add("Accept", "application/json; charset=utf-8");

                HttpResponseMessage responseMessage = await httpClient.GetAsync(url);
                string strResult = await responseMessage.Content.ReadAsStringAsync();

                if (responseMessage.IsSuccessStatusCode == false)
                    return null;

                return JsonConvert.DeserializeObject<VersionsModel>(strResult);
            }
        }
    }
}
