/*
 * Declares two asynchronous CInter calls, each taking an urgences flag and a patient id.
 */
using System.Threading.Tasks;

namespace DxCareAppsDoctorWebApi.Services
{
    public interface ICInterService
    {
        Task<string> AddCInter(bool fromUrgences, decimal patientId);
        Task<string> Update_C_Inter(bool i_from_urgences, decimal i_patientId);
    }
}
