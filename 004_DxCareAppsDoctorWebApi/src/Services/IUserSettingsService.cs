/*
 * Declares SetUserViewMode4 and CinterValidationPostTraitement, two asynchronous calls that each
 * answer a string.
 */
using System.Threading.Tasks;

namespace DxCareAppsDoctorWebApi.Services
{
    public interface IUserSettingsService
    {
        Task<string> SetUserViewMode4(int index);
        Task<string> CinterValidationPostTraitement(decimal postTraitment);
    }
}
