/*
 * Declares an abstract base holding a decimal id, legal name and code, which FunctionalUnitModel
 * inherits without adding members.
 */
namespace Miralix.WebApis.ShareModels.Models
{
    public abstract class ServiceLocationModel
    {
        public decimal Id { private get; set; }

        public string LegalName { private get; set; }

        public string Code { private get; set; }
    }
    public class FunctionalUnitModel : ServiceLocationModel
    {
    }
}
