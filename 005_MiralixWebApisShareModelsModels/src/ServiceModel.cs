/*
 * Has the same nullable key and text shape as PkTextModel, but is declared separately.
 */
namespace Miralix.WebApis.ShareModels.Models
{
    public class ServiceModel
    {
        public decimal? PK { private get; set; }

        public string Text { private get; set; }
    }
}
