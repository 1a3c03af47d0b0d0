using Miralix.WebApis.ShareModels.Models;

namespace DxCareAppsDoctorWebApi.Models
{
    /// <summary>
    /// The app's patient file.
    /// </summary>
    public class MyDicteePatientFileModel : PhotoPatientFileModel
    {
    }
}
