/*
 * Carries error and error_description strings, which only code inside the class can read.
 */
namespace Miralix.WebApis.ShareModels.Models
{
    public class StatusResponseModel
    {
        public string error { private get; set; }

        public string error_description { private get; set; }
    }
}
