// Stand-in for the WebApi server that DxCareAppsDoctorWebApi calls: ASP.NET Core on loopback only, its state in
// memory, seeded from data.json beside it. Every answer is computed from that state.
// Run: dotnet run --project stubs/WebApiServer -- http://127.0.0.1:5080/
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

public class WebApiServer
{
    const string V = "/api/3.1.0.0";

    readonly JsonNode _data = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json")));
    readonly TextWriter _output;
    JsonNode _user;

    public static void Main(string[] args)
    {
        Start(args.Length > 0 ? args[0] : "http://127.0.0.1:5080/", Console.Out).WaitForShutdown();
    }

    /// <summary>
    /// Starts the server on the loopback port of the address (0: a free one); app.Urls gives the address.
    /// Log lines go to output.
    /// </summary>
    public static WebApplication Start(string address, TextWriter output)
    {
        WebApplicationBuilder builder = WebApplication.CreateBuilder();
        builder.Logging.ClearProviders();
        builder.WebHost.ConfigureKestrel(options => options.Listen(IPAddress.Loopback, new Uri(address).Port));
        WebApplication app = builder.Build();
        new WebApiServer(output).Map(app);
        app.Start();
        return app;
    }

    WebApiServer(TextWriter output)
    {
        _output = output;
    }

    JsonArray List(string name) { return _data[name].AsArray(); }

    JsonNode Find(string list, string key, object value)
    {
        return List(list).FirstOrDefault(item => item[key].ToString() == value.ToString());
    }

    static int NextId(JsonArray list, string key)
    {
        return list.Select(item => (int)item[key]).DefaultIfEmpty(0).Max() + 1;
    }

    static IResult Reply(JsonNode node)
    {
        return node == null ? Results.NotFound() : Results.Content(node.ToJsonString(), "application/json");
    }

    void Map(WebApplication app)
    {
        app.Use((context, next) =>
        {
            string authorization = context.Request.Headers.Authorization;
            lock (_data)
            {
                if (authorization != null && !(authorization.StartsWith("Bearer ") && Find("Tokens", "Token", authorization.Substring(7)) != null))
                    context.Response.StatusCode = 401;
                else
                    next(context).Wait();
            }
            return System.Threading.Tasks.Task.CompletedTask;
        });
        app.UseRouting();
        _data["Tokens"] = new JsonArray();

        app.MapPost("/token", (HttpRequest request) =>
        {
            IFormCollection form = request.ReadFormAsync().Result;
            JsonNode user = Find("Users", "UserName", form["username"]);
            if (user == null || (string)user["Password"] != form["password"])
                return Results.BadRequest(new JsonObject { ["error"] = "invalid_grant" });
            if ((string)user["Error"] != "0")
                return Reply(new JsonObject { ["error"] = (string)user["Error"], ["userName"] = (string)user["UserName"] });

            _user = user;
            string token = Guid.NewGuid().ToString("N");
            List("Tokens").Add(new JsonObject { ["Token"] = token, ["UserName"] = (string)user["UserName"] });
            return Reply(new JsonObject { ["access_token"] = token, ["userName"] = (string)user["UserName"], ["isNumericOpe"] = (bool)user["IsNumericOpe"], ["error"] = "0" });
        });

        app.MapGet(V + "/UserInformation", () => Reply(_user?["Information"]));
        app.MapPut(V + "/WorkSpace/SetUserViewMode/{index:int}", (int index) =>
        {
            if (_user == null)
                return Results.NotFound();
            _user["ViewMode"] = index;
            return Reply(_user["ViewMode"]);
        });

        app.MapGet(V + "/CInter/Add_CInter/{fromUrgences},{patientId}", (bool fromUrgences, int patientId) =>
        {
            if (Find("Patients", "Id", patientId) == null)
                return Results.NotFound();
            JsonNode cinter = new JsonObject { ["Id"] = NextId(List("CInters"), "Id"), ["PatientId"] = patientId, ["FromUrgences"] = fromUrgences, ["Validated"] = false };
            List("CInters").Add(cinter);
            return Reply(cinter);
        });
        app.MapPut(V + "/CInter/Update_C_Inter", (bool fromUrgences, int patientId) =>
        {
            JsonNode cinter = List("CInters").LastOrDefault(item => (int)item["PatientId"] == patientId);
            if (cinter != null)
                cinter["FromUrgences"] = fromUrgences;
            return Reply(cinter);
        });
        app.MapPut(V + "/CInter/CinterValidationPostTraitement/{postId}", (int postId) =>
        {
            if (Find("Posts", "Id", postId) == null)
                return Results.NotFound();
            JsonArray validated = new JsonArray();
            foreach (JsonNode cinter in List("CInters").Where(item => (int)Find("Patients", "Id", item["PatientId"])["PostId"] == postId))
            {
                cinter["Validated"] = true;
                validated.Add(cinter.DeepClone());
            }
            return Reply(validated);
        });

        app.MapPut(V + "/Patient/Set_PatientPost", (string nip) => Reply(Find("Patients", "Nip", nip)));
        app.MapPut(V + "/Patient/Set_PatientPostWithMvt", (string nip) =>
        {
            JsonNode patient = Find("Patients", "Nip", nip);
            if (patient != null)
                patient["LastMouvementId"] = NextId(List("Patients"), "LastMouvementId");
            return Reply(patient);
        });
        app.MapPut(V + "/Patient/Set_PatientPut/{id}", (int id) => Reply(Find("Patients", "Id", id)));
        app.MapGet(V + "/Patient/GetWithPostE2/{postId}", (int postId) =>
        {
            if (Find("Posts", "Id", postId) == null)
                return Results.NotFound();
            return Reply(new JsonArray(List("Patients").Where(item => (int)item["PostId"] == postId).Select(item => item.DeepClone()).ToArray()));
        });
        app.MapGet("/api/2.0.0.0/Patient/GetPatientFiles0/{patientId}", (int patientId) =>
            Reply(new JsonArray(List("Files").Where(item => (int)item["PatientId"] == patientId).Select(item => item.DeepClone()).ToArray())));
        app.MapGet(V + "/Patient/Get_Document_Type", (int categoryId, bool isSearchOpeNumeric) =>
            Reply(new JsonArray(List("DocumentTypes").Where(item => (int)item["CategoryId"] == categoryId && (bool)item["Numeric"] == isSearchOpeNumeric).Select(item => item.DeepClone()).ToArray())));
        app.MapPost(V + "/Patient/GetPatientFiles1ToUpload", (HttpRequest request) =>
        {
            IFormCollection form = request.ReadFormAsync().Result;
            JsonNode patient = Find("Patients", "Id", (int?)JsonNode.Parse(form["Patient"])["Id"] ?? 0);
            if (patient == null)
                return Results.NotFound();

            JsonNode file = JsonNode.Parse(form["File"]);
            file["FileId"] = NextId(List("Files"), "FileId");
            file["PatientId"] = patient["Id"].DeepClone();
            file["Nip"] = (string)patient["Nip"];
            file["PatientNames"] = patient["LastName"] + " " + patient["FirstName"];
            file["CreateDateTime"] = DateTime.Now;
            List("Files").Add(file);
            return Results.Text("0" + file.ToJsonString());
        });

        app.MapGet(V + "/Logs/Log{level:regex(^(Debug|Infos|Warning|Error)$)}/{tag},{msg}", (string level, string tag, string msg) => WriteLog(level, tag, msg));
    }

    IResult WriteLog(string level, string tag, string msg)
    {
        _output.WriteLine("[{0}] {1}: {2}", level, tag, msg);
        return Results.Ok();
    }
}
