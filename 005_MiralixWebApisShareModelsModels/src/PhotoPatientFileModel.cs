/*
 * Adds nothing to PatientFileModel; it only gives these files a distinct type.
 */
namespace Miralix.WebApis.ShareModels.Models
{
    public class PhotoPatientFileModel : PatientFileModel
    {
    }
}
