using Miralix.WebApis.ShareModels.Models;

namespace DxCareAppsDoctorWebApi.Models
{
    /// <summary>
    /// The app's patient.
    /// </summary>
    public class MyPatientModel : PatientModel
    {
    }
}
