namespace DxCareAppsDoctorWebApi
{
    public static class MyDicteeProperties
    {
        /// <summary>
        /// The category of dictation documents, set by the app.
        /// </summary>
        public static int CategoryId { get; set; }
    }
}
