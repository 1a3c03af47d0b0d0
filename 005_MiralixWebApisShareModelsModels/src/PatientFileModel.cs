using System;

namespace Miralix.WebApis.ShareModels.Models
{
    /// <summary>
    /// Only the four file members can be read publicly, because IModelBytes needs public getters.
    /// The rest can be written but only read inside the class.
    /// </summary>
    public class PatientFileModel : IModelBytes
    {
        public byte[] Data { get; set; }

        public string FileName { get; set; }

        public string ContentType { get; set; }

        public string Extension { get; set; }

        public DateTime? CreateDateTime { private get; set; }

        public string Description { private get; set; }

        public string Summary { private get; set; }

        public int UserId { private get; set; }

        public int FileId { private get; set; }

        public string Nip { private get; set; }

        public int NiType { private get; set; }

        public string PatientNames { private get; set; }

        public int PatientId { private get; set; }

        public byte[] BlobCrypte { get; set; }

        public DateTime? Date { get; set; }

        public DateTime? BlobDate { get; set; }

        public string DirPhysicalPath { get; set; }

        public int MiralixID { get; set; }

    }

    /// <summary>
    /// A dictation tied to a visit and a movement, with an urgency flag.
    /// </summary>
    public class DicteePatientFileModel : PatientFileModel
    {
        public bool Urgent { private get; set; }

        public int VisitId { private get; set; }

        public int MovementId { private get; set; }
    }

}
