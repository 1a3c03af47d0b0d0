namespace DxCareAppsDoctorWebApi
{
    public static class AppProperties
    {
        /// <summary>
        /// The version segment of the WebApi paths, the version that the Accept headers name.
        /// </summary>
        public const string ApiVersion = "3.1.0.0";
    }
}
