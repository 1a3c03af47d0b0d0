/*
 * Gives the app static logging calls, one per level, that forward to whichever ILogService the
 * XLabs Resolver returns.
 */
using DxCareAppsDoctorWebApi.Services;
using XLabs.Ioc;
using Miralix.WebApis.ShareModels.Models;
using DxCareAppsDoctorWebApi.OAuth;
using Newtonsoft.Json;
using DxCareAppsDoctorWebApi.APIs;
using System.Net.Http;

namespace DxCareAppsDoctorWebApi
{
    public class Log
    {
        /// <summary>
        /// LogService reads this flag and sends nothing while it is false.
        /// </summary>
        public static bool DEBUG = false;

        public Log()
        {
        }

        /// <summary>
        /// Resolved again on every access; the ?. calls below skip logging when the property yields
        /// null.
        /// </summary>
        public static ILogService _logService
        {
            get
            {
                return Resolver.Resolve<ILogService>();
            }
        }

        public static void d(string tag, string msg)
        {
            _logService?.DxLogDebug(tag, msg);
        }

		public static void e(string tag, string msg)
		{
			_logService?.DxLogError(tag, msg);
		}

		public static void i(string tag, string msg)
		{
			_logService?.DxLogInfos(tag, msg);
		}

		/// <summary>
		/// Verbose messages are dropped, and nothing is forwarded.
		/// </summary>
		public static void v(string tag, string msg)
		{
		}

		public static void w(string tag, string msg)
		{
			_logService?.DxLogWarning(tag, msg);
		}
	}
}
