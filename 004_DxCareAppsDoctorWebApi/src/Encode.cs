/*
 * Declares Encode, an empty class whose parameterless constructor does nothing.
 */
namespace DxCareAppsDoctorWebApi
{
    public class Encode
    {
        public Encode()
        {
        }
    }
}
