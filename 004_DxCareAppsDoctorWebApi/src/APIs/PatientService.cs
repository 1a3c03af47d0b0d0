/*
 * Wraps the Patient endpoints of the web API: patient lookups and updates by nip, id or post,
 * listings of dictation files and document types, and uploads of photo files. Every method builds
 * its URL from _uri, opens and disposes its own HttpClient, and maps the JSON reply with
 * Newtonsoft.Json. Only some calls add a bearer token from _token. Failure is reported differently
 * per method: as null, as an empty list, or as a rethrown exception. SendFiles drives uploads by
 * copying the patient and photo objects through reflection, then calling GetPatientFileToUpload
 * once per file, in order.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Miralix.WebApis.ShareModels.Models;
using System.Collections.Generic;
using DxCareAppsDoctorWebApi.Models;
using Miralix.WebApis.ShareModels;
using DxCareAppsDoctorWebApi.Services;

namespace DxCareAppsDoctorWebApi.APIs
{
    public partial class PatientService : IPatientService
    {
        /// <summary>
        /// Assigned only by the one-argument constructor; the methods here use _uri and _token
        /// instead.
        /// </summary>
        private readonly IAuthenticationService _authenticationService;

		public PatientService() 
		{
		}

		public PatientService(IAuthenticationService authenticationService) 
		{
			_authenticationService = authenticationService;
		}


		// Set_PatientPost?nip={0}
		public async Task<MyPatientModel> Set_PatientPost(string nip)
		{
			// nip goes into the query string as given, with no escaping.
			string url = string.Format(this._uri + @"api/" + AppProperties.ApiVersion + "/Patient/Set_PatientPost?nip={0}", nip);
			using(HttpClient httpClient = new HttpClient())
			{
				httpClient.DefaultRequestHeaders.Accept.Clear();
				httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

				// Sends an empty body, so the patient is selected only by the nip in the URL; a
				// non-success status returns null.
				HttpResponseMessage response = await httpClient.PutAsync(url, new StringContent(""));
				if(response.IsSuccessStatusCode)
				{
					string result = await response.Content.ReadAsStringAsync();
					MyPatientModel patient = JsonConvert.DeserializeObject<MyPatientModel>(result);
					return patient;
				}
				else
				{
					return null;
				}
			}
		}



		// Set_PatientPostWithMvt?nip={0}
		public async Task<MyPatientModel> Set_PatientPostWithMvt(string nip)
		{
			// Same PUT-and-deserialize steps as Set_PatientPost, aimed at the
			// Set_PatientPostWithMvt endpoint.
			string url = string.Format(this._uri + "api/" + AppProperties.ApiVersion + "/Patient/Set_PatientPostWithMvt?nip={0}", nip);
			using(HttpClient httpClient = new HttpClient())
			{
				httpClient.DefaultRequestHeaders.Accept.Clear();
				httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

				HttpResponseMessage response = await httpClient.PutAsync(url, new StringContent(""));
				if(response.IsSuccessStatusCode)
				{
					string result = await response.Content.ReadAsStringAsync();
					MyPatientModel patient = JsonConvert.DeserializeObject<MyPatientModel>(result);
					return patient;
				}
				else
				{
					return null;
				}
			}
		}


		public async Task<IEnumerable<MyPatientModel>> GetWithPostE2(decimal posteId)
		{
            // posteId is a decimal formatted into the path, so 12 gives
            // .../Patient/GetWithPostE2/12.
            string serviceUri = string.Format(this._uri + "api/" + AppProperties.ApiVersion + "/Patient/GetWithPostE2/{0}", posteId);

			using(HttpClient httpClient = new HttpClient())
			{
				httpClient.BaseAddress = new Uri(this._uri);
				httpClient.DefaultRequestHeaders.Clear();
				// Unlike the Set_* methods, this call sends the bearer token. A null _token throws
				// here, and the exception reaches the caller because nothing in this method
				// catches it.
				httpClient.DefaultRequestHeaders.Add("Authorization", "Bearer " + this._token.AccessToken);
				httpClient.DefaultRequestHeaders.Add("Accept", "application/json; charset=utf-8");

				HttpResponseMessage responseMessage = await httpClient.GetAsync(serviceUri);
				// The body is read before the status is checked; on failure it is dropped and null
				// is returned.
				string result = await responseMessage.Content.ReadAsStringAsync();

				if(responseMessage.IsSuccessStatusCode == false)
					return null;

				return JsonConvert.DeserializeObject<IEnumerable<MyPatientModel>>(result);
			}
		}


		// Set_PatientPut/{0}
		public async Task<MyPatientModel> Set_PatientPut(int patientId)
		{
			// patientId is an int in the path, so 5 gives .../Patient/Set_PatientPut/5.
			string url = string.Format(this._uri + "api/" + AppProperties.ApiVersion + "/Patient/Set_PatientPut/{0}", patientId);
			using(HttpClient httpClient = new HttpClient())
			{
				httpClient.DefaultRequestHeaders.Accept.Clear();
				httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

				HttpResponseMessage response = await httpClient.PutAsync(url, new StringContent(""));
				if(response.IsSuccessStatusCode)
				{
					string result = await response.Content.ReadAsStringAsync();
					MyPatientModel patient = JsonConvert.DeserializeObject<MyPatientModel>(result);
					return patient;
				}
				else
				{
					return null;
				}
			}
		}


		/// <summary>
		/// Requests the same GetWithPostE2 address as GetWithPostE2, but with no Authorization
		/// header, and deserializes the reply into a List.
		/// </summary>
		public async Task<IEnumerable<MyPatientModel>> GetFromPortableId(decimal posteId)
		{
			List<MyPatientModel> list = new List<MyPatientModel>();

			try
			{
				using(HttpClient httpClient = new HttpClient())
				{
					httpClient.DefaultRequestHeaders.Add("Accept", "application/json; charset=utf-8");

					string url = string.Format(this._uri + "api/" + AppProperties.ApiVersion + "/Patient/GetWithPostE2/{0}", posteId);

					HttpResponseMessage response = await httpClient.GetAsync(url);


					string result = await response.Content.ReadAsStringAsync();
					if(response.IsSuccessStatusCode)
					{
						list = JsonConvert.DeserializeObject<List<MyPatientModel>>(result);
						return list;
					}
				}
			}
			catch(Exception ex)
			{
				// Any exception is rethrown to the caller; only a non-success status leads to the
				// null returned below.
				throw ex;
			}


			return null;
		}


		public async Task<IEnumerable<PhotoPatientFileModel>> GetFiles(MyPatientModel patient, Func<string, Task<int>> updatestatus)
        {
            // Always returns null after a debug log, which LogService sends only when Log.DEBUG is
            // true.
            Log.d("PatientService::GetFiles", "Deprecated method");
            return null;
        }


		//	GetPatientFiles
		public async Task<IEnumerable<MyDicteePatientFileModel>> GetMyDicteeFiles(decimal patientId)
		{
			List<MyDicteePatientFileModel> listPatientFiles = new List<MyDicteePatientFileModel>();

			try
			{
				// This call uses a fixed API version segment in place of AppProperties.ApiVersion.
				string appVersion = "2.0.0.0";
				string url = string.Format(this._uri +
						"api/" + appVersion + "/Patient/GetPatientFiles0/{0}",
						patientId);

				using(HttpClient httpClient = new HttpClient())
				{
					httpClient.BaseAddress = new Uri(this._uri);
					httpClient.DefaultRequestHeaders.Clear();
					httpClient.DefaultRequestHeaders.Add("Authorization", "Bearer " + this._token.AccessToken);
					httpClient.DefaultRequestHeaders.Add("Accept", "application/json; charset=utf-8");

					HttpResponseMessage responseMessage = await httpClient.GetAsync(url);
					string strResult = await responseMessage.Content.ReadAsStringAsync();

					// On a non-success status the still-empty list is returned, so callers get an
					// empty list rather than null.
					if(responseMessage.IsSuccessStatusCode == false)
						return listPatientFiles;

					IEnumerable<MyDicteePatientFileModel> itemsRes =
	 JsonConvert.DeserializeObject<IEnumerable<MyDicteePatientFileModel>>(strResult);

					// A JSON null body leaves the list empty.
					if(itemsRes != null)
					{
						listPatientFiles.Clear();
						listPatientFiles.AddRange(itemsRes);
					}
				}
			}
			catch
			{
			}

			// Any exception, including one from a null _token, ends here with the list still
			// empty, because the list is filled only after the reply is parsed.
			return listPatientFiles;
		}


		// Get_Document_Type?categoryId={0}&isSearchOpeNumeric={1}
		public async Task<IList<DocumentTypeModel>> Get_Document_Type()
		{
			List<DocumentTypeModel> listDocumentTypes = new List<DocumentTypeModel>();

			try
			{
				// Both query values come from outside the method: MyDicteeProperties.CategoryId
				// and the IsNumericOpe flag on the current token. A null _token therefore throws
				// already here, and the exception is caught below.
				string url = string.Format(this._uri +
						"api/" + AppProperties.ApiVersion +
						"/Patient/Get_Document_Type?categoryId={0}&isSearchOpeNumeric={1}",
						MyDicteeProperties.CategoryId,
						this._token.IsNumericOpe);

				using(HttpClient httpClient = new HttpClient())
				{
					httpClient.BaseAddress = new Uri(this._uri);
					httpClient.DefaultRequestHeaders.Clear();
					httpClient.DefaultRequestHeaders.Add("Authorization", "Bearer " + this._token.AccessToken);
					httpClient.DefaultRequestHeaders.Add("Accept", "application/json; charset=utf-8");

					HttpResponseMessage responseMessage = await httpClient.GetAsync(url);
					string strResult = await responseMessage.Content.ReadAsStringAsync();

					if(responseMessage.IsSuccessStatusCode == false)
						return listDocumentTypes;

					IEnumerable<DocumentTypeModel> itemsRes =
	 JsonConvert.DeserializeObject<IEnumerable<DocumentTypeModel>>(strResult);

					if(itemsRes != null)
					{
						listDocumentTypes.Clear();
						listDocumentTypes.AddRange(itemsRes);
					}
				}
			}
			catch(Exception)
			{
			}

			// As in GetMyDicteeFiles, a failure of any kind yields an empty list, never null.
			return listDocumentTypes;

		}


		public async Task<IEnumerable<PatientFileModel>> SendFiles(MyPatientModel Patient,
				   List<PhotoPatientFileModel> groupedFiles,
				   Func<string, Task<int>> updatestatus)
		{
			//	PATIENT
			PatientModel patientnew = new PatientModel();
			// Copies each MyPatientModel property onto the PatientModel property of the same name,
			// skipping names that PatientModel lacks. This runs before the try block, so a
			// reflection error propagates to the caller.
			IEnumerable<PropertyInfo> properties = typeof (MyPatientModel).GetRuntimeProperties();
			foreach(PropertyInfo property in properties)
			{
				PropertyInfo target = patientnew.GetType().GetRuntimeProperty(property.Name);

				if(target != null)
					target.SetValue(patientnew, Patient.GetType().GetRuntimeProperty(property.Name).GetValue(Patient, null), null);
			}
			// Serialized once here and reused for every file upload below.
			var patientJson = JsonConvert.SerializeObject(patientnew);

			//	PHOTO
			List<PhotoPatientFileModel> GroupedFilesJson = new List<PhotoPatientFileModel>();
			// Builds a parallel list of shallow copies of the photo models; this whole list is
			// sent as GroupFile with every upload.
			for(int i = 0; i < groupedFiles.Count; i++)
			{
				var photoNew = new PhotoPatientFileModel();
				properties = typeof (PhotoPatientFileModel).GetRuntimeProperties();
				foreach(var property in properties)
				{
					PropertyInfo target = photoNew.GetType().GetRuntimeProperty(property.Name);
					if(target != null)
						target.SetValue(photoNew, groupedFiles[i].GetType().GetRuntimeProperty(property.Name).GetValue(groupedFiles[i], null), null);
				}
				GroupedFilesJson.Add(photoNew);
			}


			List<PatientFileModel> listPatientFiles = new List<PatientFileModel>();
			try
			{
				int i = 0;
				// Files are uploaded one at a time, in list order, and each upload is awaited
				// before the next starts.
				while(i < groupedFiles.Count)
				{
					if(updatestatus != null)
						await updatestatus("Transfert " + (i + 1) + "/" + groupedFiles.Count + " du fichier...");

					// The original groupedFiles[i] is uploaded, not its copy, with copy 0 and
					// isIdentity false for every file.
					var file = await GetPatientFileToUpload(Patient, patientJson, groupedFiles[i], GroupedFilesJson, 0, false);
					// A null result is skipped rather than aborting the loop. With 3 files where
					// the second returns null, the list holds 2 entries. The status reports 1/3,
					// 2/3, the null notice, then 3/3.
					if(file != null)
					{
						listPatientFiles.Add(file);
					}
					else
					{
						if(updatestatus != null)
							await updatestatus("Transfert " + (i + 1) + " du fichier a retourné une réponse null.");
					}

					i++;
				}
				if(updatestatus != null)
					await updatestatus("Transfert terminé....");
			}
			catch
			{
				// An exception, for example one thrown by updatestatus, discards the files
				// collected so far and returns null.
				return null;
			}

			return listPatientFiles;
		}

		//  Ne sert pas  Set_Nouvelle_Dictee_File
		public async Task<int> Set_Nouvelle_Dictee_File(MyPatientModel i_client,
	 MyDicteePatientFileModel i_fichier,
			string i_access_token)
		{
			// Copies the matching properties of i_client onto a new PatientModel, the same way
			// SendFiles does, then returns 0.
			PatientModel client = new PatientModel();
			IEnumerable<PropertyInfo> properties = typeof (MyPatientModel).GetRuntimeProperties();
			foreach(var property in properties)
			{
				PropertyInfo target = client.GetType().GetRuntimeProperty(property.Name);

				if(target != null)
					target.SetValue(client, i_client.GetType().GetRuntimeProperty(property.Name).GetValue(i_client, null), null);
			}

			return 0;
		}

		public async Task<PatientFileModel> GetPatientFileToUpload(MyPatientModel patient,
		  string patientJson,
		  PhotoPatientFileModel file,
		  List<PhotoPatientFileModel> groupFileJson,
		  int copy,
		  bool isIdentity)
		{
			try
			{
				string url = string.Format(this._uri + "api/" + AppProperties.ApiVersion + "/Patient/GetPatientFiles1ToUpload");

				using(HttpClient httpClient = new HttpClient())
				{
					// MiralixID is fixed at 2222 for every upload.
					PatientFileModel fileAdd = new PatientFileModel()
					{
						BlobCrypte = file.BlobCrypte,
						BlobDate = file.Date,
						DirPhysicalPath = file.DirPhysicalPath,
						MiralixID = 2222,
					};

					// Builds four form parts: the raw encrypted bytes as byteArray, the patient
					// JSON, the file model JSON and the whole group list JSON. A null BlobCrypte
					// throws while these parts are built, and the method then returns null.
					var content = new MultipartFormDataContent
							{
								 {
									   new ByteArrayContent(fileAdd.BlobCrypte, 0, fileAdd.BlobCrypte.Length),
										"byteArray"
								 },

								 {
									   new StringContent(patientJson),
										"Patient"
								 },

								 {
									   new StringContent(JsonConvert.SerializeObject(fileAdd)),
										"File"
								 },

								 {
									   new StringContent(JsonConvert.SerializeObject(groupFileJson)),
										"GroupFile"
								 }
					};

					HttpResponseMessage responseMessage = await httpClient.PostAsync(url, content);
					// The reply body is read by blocking on Result, and only the body text is
					// examined, never the HTTP status.
					string strResult = responseMessage.Content.ReadAsStringAsync().Result;

					// A body starting with '0' marks success. Every leading '0' is removed and the
					// rest is deserialized, so "0{...}" and "00{...}" both yield the object; any
					// other body returns null.
					if(strResult.StartsWith("0"))
					{
						string result = strResult.TrimStart('0');

						return JsonConvert.DeserializeObject<PatientFileModel>(result);

					}
				}
			}
			catch(Exception ex)
			{
				return null;
			}

			return null;
		}

		/// <summary>
		/// This dictation overload sends a plain GET with no headers to a fixed-version endpoint.
		/// It applies the same leading-'0' rule as the photo overload.
		/// </summary>
		public async Task<MyDicteePatientFileModel> GetPatientFileToUpload(MyPatientModel patient, String patientJson, MyDicteePatientFileModel file, int copy, bool isIdentity)
		{
			try
			{
				string url = string.Format(this._uri + "api/2.0.0.0/Patient/GetPatientFilesToUpload");

				using(HttpClient httpClient = new HttpClient())
				{
					HttpResponseMessage responseMessage = await httpClient.GetAsync(url);
					string strResult = await responseMessage.Content.ReadAsStringAsync();

					if(strResult.StartsWith("0"))
					{
						string content = strResult.TrimStart('0');

						return JsonConvert.DeserializeObject<MyDicteePatientFileModel>(content);

					}
				}
			}
			catch(Exception ex)
			{
				return null;
			}

			return null;
		}



		public async Task<IEnumerable<MyDicteePatientFileModel>> SendFiles1(MyPatientModel patient,
									   IEnumerable<PhotoPatientFileModel> files,
									   Func<string, Task<int>> updatestatus)
		{
			// Returns null when either argument is null.
			if(files == null || patient == null)
				return null;

			try
			{
				List<MyDicteePatientFileModel> listPatientFiles = new List<MyDicteePatientFileModel>();
				int i = 0;
				// files.Count() is evaluated on every pass, so a lazily built sequence is
				// enumerated again each time.
				while(i < files.Count())
				{
					if(updatestatus != null)
						await updatestatus("Transfert " + (i + 1) + "/" + files.Count() + " du fichier...");

					i++;
				}
				if(updatestatus != null)
					await updatestatus("Transfert terminé....");

				return listPatientFiles;
			}
			catch
			{
				return null;
			}
		}
    }
}
