using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Miralix.WebApis.ShareModels.Models
{
   /// <summary>
   /// Unlike most models here, every property has a public getter, so clients can read these
   /// details to show them. All values are strings, so phone numbers and the RPPS and ADELI
   /// identifiers are kept as text, which holds on to leading zeros and formatting. Nothing checks
   /// formats or required fields.
   /// </summary>
   public class UserInformationsModel
    {
       /// <summary>
        /// Nom de naissance du professionnel
        /// </summary>
        public string BirthName { get; set; }

        /// <summary>
        /// Nom d'exercice du professionnel
        /// </summary>
        public string FamilyName { get; set; }

        /// <summary>
        /// Prénom du professionnel de santé.
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// Spécialité du professionnel
        /// </summary>
        public string Speciality { get; set; }

        /// <summary>
        /// Telephone du professionnel
        /// </summary>
        public string PhoneNumber { get; set; }

        /// <summary>
        /// Telephone au cabinet du professionnel
        /// </summary>
        public string WorkPhoneNumber { get; set; }

        /// <summary>
        /// Email du professionnel
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Fax du professionnel
        /// </summary>
        public string Fax { get; set; }

        /// <summary>
        /// RPPS du professionnel
        /// </summary>
        public string RPPS { get; set; }

        /// <summary>
        /// A-DELI du professionnel
        /// </summary>
        public string ADELI { get; set; }

       /// <summary>
       /// Administrative Gender
       /// </summary>
       public string AdministrativeGender { get; set; }

       /// <summary>
       /// The model read from a string token holding the JSON body.
       /// </summary>
       public static UserInformationsModel FromJson(JToken token)
       {
           return JsonConvert.DeserializeObject<UserInformationsModel>((string)token);
       }

    }
}
