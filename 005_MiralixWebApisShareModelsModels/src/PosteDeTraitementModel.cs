/*
 * Reuses ServiceLocationModel's id, legal name and code without adding any members.
 */
namespace Miralix.WebApis.ShareModels.Models
{
    public class PosteDeTraitementModel : ServiceLocationModel
    {
    }
}
