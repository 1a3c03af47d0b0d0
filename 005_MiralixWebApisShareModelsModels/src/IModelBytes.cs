/*
 * Contract for a model that carries raw bytes together with a file name, content type and
 * extension.
 */
namespace Miralix.WebApis.ShareModels.Models
{
    public interface IModelBytes
    {
        byte[] Data { get; set; }

        string FileName { get; set; }

        string ContentType { get; set; }

        string Extension { get; set; }
    }
}
