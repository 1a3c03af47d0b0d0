namespace Miralix.WebApis.ShareModels.Models
{
   /// <summary>
   /// Dates are strings rather than DateTime, so their format is whatever the server sends. All
   /// getters are public so clients can compare versions.
   /// </summary>
   public class VersionsModel
    {
       /// <summary>
       ///  Version du schéma de la base de données.
       /// </summary>
       public string VersionBdd { get; set; }

       /// <summary>
       /// Version des WebServices SOAP.
       /// </summary>
       public string VersionWebServices { get; set; }

       /// <summary>
       /// Date de la version des WebServices SOAP.
       /// </summary>
       public string DateVersionWebServices { get; set; }

       /// <summary>
       /// Version du WebApi.
       /// </summary>
       public string VersionWebApi { get; set; }

       /// <summary>
       /// Date de la version du WebApi.
       /// </summary>
       public string DateVersionWebApi { get; set; }
    }
}
