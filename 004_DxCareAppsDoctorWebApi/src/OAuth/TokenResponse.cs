using Newtonsoft.Json;

namespace DxCareAppsDoctorWebApi.OAuth
{
    /// <summary>
    /// The token endpoint's answer; a numeric Error is a success code.
    /// </summary>
    public class TokenResponse
    {
        [JsonProperty("access_token")]
        public string AccessToken { get; set; }

        [JsonProperty("error")]
        public string Error { get; set; }

        [JsonProperty("userName")]
        public string UserName { get; set; }

        [JsonProperty("isNumericOpe")]
        public bool IsNumericOpe { get; set; }
    }
}
