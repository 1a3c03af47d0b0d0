/*
 * Runs the app's sign-in and patient calls from a console against the WebApi whose address the
 * environment gives. It installs StandIn.FormsPlatform and a console toast notificator, registers
 * the services with Resolver, then signs in. Arguments are user, password, post id and NIP, in
 * that order. A failed sign-in or an unknown NIP exits with 1, and every other run exits with 0.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DxAppMobile.Translator.Resources;
using DxCareAppsDoctorWebApi.APIs;
using DxCareAppsDoctorWebApi.Models;
using DxCareAppsDoctorWebApi.OAuth;
using DxCareAppsDoctorWebApi.Services;
using Miralix.WebApis.ShareModels;
using Miralix.WebApis.ShareModels.Models;
using Toasts.Forms.Plugin.Abstractions;
using XLabs.Ioc;
using XLibraryTools;

/// <summary>
/// Plays the app's part: signs in, lists the patients of a treatment post and identifies one by its NIP.
/// Usage: WebApi=http://127.0.0.1:5080/ dotnet run --project example -- user password post nip
/// </summary>
public static class Program
{
    static string T(string key)
    {
        // Looks a key up by calling the XAML translation extension directly, with no service
        // provider.
        return (string)new TranslationExtension(key).ProvideValue(null);
    }

    public static async Task<int> Main(string[] args)
    {
        StandIn.FormsPlatform.Init();
        Xamarin.Forms.DependencyService.RegisterSingleton<IToastNotificator>(new ConsoleToastNotificator());
        var auth = new AuthenticationService();
        // Registered so that ServiceAuthentication.Of falls back to this instance for any service
        // given none.
        Resolver.Register<IAuthenticationService>(auth);
        Resolver.Register<ILogService>(new LogService());

        string uri = Environment.GetEnvironmentVariable(UriConstants.SettingWebApi);
        auth.Connect(Console.WriteLine, uri, "app", "secret");
        int code = await auth.Connect(new OAuth2Client(new Uri(uri + "token"), "app", "secret"), new UserModel { UserName = args[0], Password = args[1] }, "");
        if (code != 0)
        {
            PopUp.ShowToastError(T("error_authentication"), T("mdpfail"));
            return 1;
        }

        var patients = new PatientService();
        IEnumerable<MyPatientModel> list = await patients.GetWithPostE2(decimal.Parse(args[2]));
        // A missing list only gives a warning, and the NIP look-up still runs.
        if (list == null)
            PopUp.ShowToastWarning(T("msg_w"), T("msg_no_list_patient"));
        else
        {
            Console.WriteLine(T("title_listPatients") + " (" + T("title_posteDeTraitement") + " " + args[2] + ")");
            foreach (MyPatientModel patient in list)
                Console.WriteLine("  {0}  {1} {2}", patient.Nip, patient.LastName, patient.FirstName);
        }

        MyPatientModel identified = await patients.Set_PatientPost(args[3]);
        if (identified == null)
        {
            PopUp.ShowToastError(T("msg_e"), T("msg_patient_unknow_nip") + " " + args[3]);
            return 1;
        }

        Console.WriteLine(T("title_identifyPatient") + ": {0} {1}, {2} {3}", identified.LastName, identified.FirstName, T("nip"), identified.Nip);
        PopUp.ShowToastSuccess(T("msg_s"), T("msg_current_patient") + " " + identified.LastName + " " + identified.FirstName);
        return 0;
    }
}
