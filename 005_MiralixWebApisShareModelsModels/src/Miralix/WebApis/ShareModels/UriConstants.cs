/*
 * Collects relative Web API route strings for patients, user data, parameters, logging and
 * versions, plus one setting key. Routes that end in a slash take an identifier appended after
 * them, as the example comments show. Routes without a trailing slash are used as written or with
 * a query string. Changing a value changes every request path built from it.
 */
namespace Miralix.WebApis.ShareModels
{
    public static class UriConstants
    {
        /// <summary>
        /// This is not a route: it is the only value without the api/ prefix.
        /// </summary>
        public const string SettingWebApi = "WebApi";
        #region Patient
        /// <summary>
        /// Ends in a slash, so a segment is appended, as with the pk route below, where id 42 gives
        /// api/patientFiles/patient/pk/42.
        /// </summary>
        public const string GET_PATIENT = "api/patientFiles/patient/";
        /// <param name="id">The id of the patient to get</param>
        /// <example>.../api/patientFiles/patient/pk/{id}</example>
        public const string GET_PATIENT_BY_ID = "api/patientFiles/patient/pk/"; 
        #endregion
        #region Patients
        /// <param name="id">The functional unit id</param>
        /// <example>.../api/patientFiles/services/functionalunit/{id}</example>
        public const string GET_PATIENTS_BY_FUNCTIONAL_UNIT = "api/patientFiles/services/functionalunit/";
        /// <param name="id">The poste de traitement id</param>
        /// <example>.../api/patientFiles/services/postedetraitement/{id}</example>
        public const string GET_PATIENTS_BY_POSTE_DE_TRAITEMENT = "api/patientFiles/services/postedetraitement/";
        /// <summary>
        /// To get patients by a 'nip' or a lastname or firstname
        /// </summary>
        /// <example>.../api/patientFiles/services/patientsbysearchservice?lastName=Toto&firstName=titi&nip=null&numberMaxRows=30&dateofbirth=25111959</example>
        public const string GET_PATIENTS_BY_SEARCH_SERVICE = "api/patientFiles/services/patientsbysearchservice"; 
        #endregion
        /// <summary>
        /// Routes under api/user have no trailing slash and are used as written, apart from the
        /// rendezvous route below.
        /// </summary>
        public const string GET_PROFIL_LOADING_PATIENT_LIST_TYPE = "api/user/profilloadingpatientlisttype";
        public const string GET_FUNCTIONAL_UNITS = "api/user/functionalunits";
        public const string GET_POSTE_DE_TRAITEMENTS = "api/user/postedetraitements";
        public const string GET_TYPES_DES_COURRIERS = "api/user/typesdescourriers";
        public const string GET_POCHETTES = "api/user/pochettes";
        public const string GET_CURRENT_PATIENT = "api/user/patientencours";
        public const string GET_COURRIER_A_DICTER = "api/user/courriersadicter";
        /// <summary>
        /// The trailing slash means a further segment follows rendezvous/.
        /// </summary>
        public const string GET_APPOINTMENTS = "api/user/rendezvous/";
        public const string GET_USER_INFORMATIONS = "api/user/infos";
        public const string GET_USER_SERVICES = "api/user/services";
        public const string GET_PARAM = "api/param/param/";
        public const string GET_C_INTER = "api/param/cinter/";
        public const string SET_LOG = "api/log/";
        public const string GET_VERSIONS = "api/versions";
    }
}
