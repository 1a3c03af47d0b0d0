/*
 * Holds a flat patient summary with visit and movement ids, names, identifiers and sex. Age,
 * admission and dates are held as strings, not as numbers or DateTime values.
 */
namespace Miralix.WebApis.ShareModels.Models
{
    public class PatientModel
    {
        public int LastVisiteId { get; set; }
        public int LastMouvementId { get; set; }
        public string LastName { get; set; }
        public string FirstName { get; set; }
        public string Age { get; set; }
        public string Nip { get; set; }
        public string Nda { get; set; }
        public string Admission { get; set; }
        public string LastVisite { get; set; }
        public string Sex { get; set; }
        public int Id { get; set; }
        public string BirthName { get; set; }
        public string DateNaissance { get; set; }
    }
}
