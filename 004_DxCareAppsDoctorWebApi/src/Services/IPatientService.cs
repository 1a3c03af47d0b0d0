/*
 * Declares the patient calls: identifying a patient by NIP, listing patients by post, fetching and
 * sending photo and dictation files, and reading document types. GetFiles, SendFiles and
 * SendFiles1 take an updatestatus callback that takes a string and returns Task<int>.
 * GetPatientFileToUpload is overloaded on the file type, and only the photo form also takes the
 * group of files. Set_Nouvelle_Dictee_File takes an access token as an argument, where the other
 * calls take none.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Miralix.WebApis.ShareModels.Models;
using DxCareAppsDoctorWebApi.Models;

namespace DxCareAppsDoctorWebApi.Services
{
    public interface IPatientService
    {
        Task<MyPatientModel> Set_PatientPost(string nip);
        Task<MyPatientModel> Set_PatientPostWithMvt(string nip);
        Task<IEnumerable<MyPatientModel>> GetWithPostE2(decimal posteId);
        Task<MyPatientModel> Set_PatientPut(int patientId);
        Task<IEnumerable<MyPatientModel>> GetFromPortableId(decimal posteId);
        Task<IEnumerable<PhotoPatientFileModel>> GetFiles(MyPatientModel patient, Func<string, Task<int>> updatestatus);
        Task<IEnumerable<MyDicteePatientFileModel>> GetMyDicteeFiles(decimal patientId);
        Task<IList<DocumentTypeModel>> Get_Document_Type();
        Task<IEnumerable<PatientFileModel>> SendFiles(MyPatientModel Patient, List<PhotoPatientFileModel> groupedFiles, Func<string, Task<int>> updatestatus);
        Task<int> Set_Nouvelle_Dictee_File(MyPatientModel i_client, MyDicteePatientFileModel i_fichier, string i_access_token);
        Task<PatientFileModel> GetPatientFileToUpload(MyPatientModel patient, string patientJson, PhotoPatientFileModel file, List<PhotoPatientFileModel> groupFileJson, int copy, bool isIdentity);
        Task<MyDicteePatientFileModel> GetPatientFileToUpload(MyPatientModel patient, String patientJson, MyDicteePatientFileModel file, int copy, bool isIdentity);
        Task<IEnumerable<MyDicteePatientFileModel>> SendFiles1(MyPatientModel patient, IEnumerable<PhotoPatientFileModel> files, Func<string, Task<int>> updatestatus);
    }
}
