/*
 * Declares one asynchronous call that fetches the user's information model.
 */
using System.Threading.Tasks;
using Miralix.WebApis.ShareModels.Models;

namespace DxCareAppsDoctorWebApi.Services
{
    public interface IUserInformationService
    {
        Task<UserInformationsModel> Get();
    }
}
