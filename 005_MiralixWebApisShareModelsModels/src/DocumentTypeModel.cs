/*
 * Pairs an optional integer type number with a text label and a code.
 */
namespace Miralix.WebApis.ShareModels.Models
{
    public class DocumentTypeModel
    {

        public int? NiType { get; set; }

        public string Text { get; set; }

        public string Code { get; set; }

    }
}
