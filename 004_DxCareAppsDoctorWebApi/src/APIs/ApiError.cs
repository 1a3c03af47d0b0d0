/*
 * Declares ApiError, an empty class whose parameterless constructor sets nothing.
 */
namespace DxCareAppsDoctorWebApi.APIs
{
    public class ApiError
    {
        public ApiError()
        {
        }
    }
}
