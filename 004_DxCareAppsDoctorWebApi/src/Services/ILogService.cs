/*
 * Declares four logging calls, one for each level, each taking a tag and a message.
 */
namespace DxCareAppsDoctorWebApi.Services
{
    public interface ILogService
    {
        void DxLogDebug(string tag, string msg);
        void DxLogInfos(string tag, string msg);
        void DxLogWarning(string tag, string msg);
        void DxLogError(string tag, string msg);
    }
}
