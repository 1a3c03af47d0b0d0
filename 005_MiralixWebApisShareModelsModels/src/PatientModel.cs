namespace Miralix.WebApis.ShareModels.Models
{
    /// <summary>
    /// Age, admission, last visit and birth date are strings, so no date or number format is
    /// enforced here. The two int ids default to zero when absent.
    /// </summary>
    public class PatientModel
    {
        public int LastVisiteId { private get; set; }
        public int LastMouvementId { private get; set; }
        public string LastName { private get; set; }
        public string FirstName { private get; set; }
        public string Age { private get; set; }
        public string Nip { private get; set; }
        public string Nda { private get; set; }
        public string Admission { private get; set; }
        public string LastVisite { private get; set; }
        public string Sex { private get; set; }
        public int Id { private get; set; }
        public string BirthName { private get; set; }
        public string DateNaissance { private get; set; }
    }
}
