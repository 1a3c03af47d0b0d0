/*
 * Carries a patient file's bytes along with metadata: dates, descriptive text, user, file, type
 * and patient ids, a second byte array and a directory path. DicteePatientFileModel extends it
 * with three values that outside code can assign but not read.
 */
using System;

namespace Miralix.WebApis.ShareModels.Models
{
    /// <summary>
    /// A patient's file; the four file members are those of IModelBytes.
    /// </summary>
    public class PatientFileModel : IModelBytes
    {
        public byte[] Data { get; set; }

        public string FileName { get; set; }

        public string ContentType { get; set; }

        public string Extension { get; set; }

        public DateTime? CreateDateTime { get; set; }

        public string Description { get; set; }

        public string Summary { get; set; }

        /// <summary>
        /// Non-nullable ints read 0 when they are never set.
        /// </summary>
        public int UserId { get; set; }

        public int FileId { get; set; }

        public string Nip { get; set; }

        public int NiType { get; set; }

        public string PatientNames { get; set; }

        public int PatientId { get; set; }

        /// <summary>
        /// This array is kept apart from Data, and each one is set independently.
        /// </summary>
        public byte[] BlobCrypte { get; set; }

        public DateTime? Date { get; set; }

        public DateTime? BlobDate { get; set; }

        public string DirPhysicalPath { get; set; }

        public int MiralixID { get; set; }

    }

    public class DicteePatientFileModel : PatientFileModel
    {
        public bool Urgent { private get; set; }

        public int VisitId { private get; set; }

        public int MovementId { private get; set; }
    }

}
