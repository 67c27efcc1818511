/*
 * Runs the whole service in process and the back-office HTTP server on the configured address,
 * both over one temporary data folder. Tests use it to write back-office records, read what was
 * received, send requests and build sample records. xUnit creates a single instance for the
 * service collection, so every test class in it shares the folder and servers and runs one after
 * another. Dispose takes everything down in reverse order.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace PIVTBSGAPI.Tests
{
    /// <summary>
    /// The service as the start command joins it (WebApiConfig.Register behind the WebHost's
    /// HttpServer and bearer tokens), with the back-office stand-in on the address that Web.config
    /// names, serving a data folder that the tests write.
    /// </summary>
    public class ServiceFixture : IDisposable
    {
        public const string Fund = "/api/inicio/05/v3";
        public const string Scoped = "token-fonds-a";
        public const string Unscoped = "token-fonds-b";

        /// <summary>
        /// A new GUID per run keeps separate runs from sharing files; Dispose deletes the folder.
        /// </summary>
        public readonly string Data = Path.Combine(Path.GetTempPath(), "pivt-tests-" + Guid.NewGuid().ToString("N"));
        private readonly HttpMessageInvoker invoker;
        /// <summary>
        /// Not readonly, so StartWings can replace the listener after StopWings has closed it.
        /// </summary>
        private HttpListener wings;

        public ServiceFixture()
        {
            // The folder must exist before the back-office server starts serving it.
            Directory.CreateDirectory(Data);
            StartWings();
            // Tokens come from tokens.txt beside the test binaries; the invoker calls the server
            // handler directly, so the service itself opens no port.
            invoker = new HttpMessageInvoker(WebHost.Program.CreateServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tokens.txt")));
        }

        public void StartWings()
        {
            // The trailing slash is added because HttpListener prefixes must end with one.
            wings = Wings.Program.Start(ConfigurationManager.AppSettings["ServerWingsServices"] + "/", Data);
        }

        public void StopWings()
        {
            wings.Close();
        }

        public void Write(string file, object record)
        {
            string path = Path.Combine(Data, file);
            // Creates subfolders such as geb766 the first time they are used.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, JsonConvert.SerializeObject(record));
        }

        public JObject Received(string name)
        {
            // Expects Data/ontvangen/<name>.json; if that file is missing, reading it throws and
            // fails the test.
            return JObject.Parse(File.ReadAllText(Path.Combine(Data, "ontvangen", name + ".json")));
        }

        public HttpResponseMessage Send(HttpMethod method, string path, string token = Scoped, string bsn = null, object body = null)
        {
            // The host only makes the URI absolute; the service routes on the path.
            HttpRequestMessage request = new HttpRequestMessage(method, "http://localhost" + path);
            if (token != null)
                request.Headers.Add("Authorization", "Bearer " + token);
            if (bsn != null)
                request.Headers.Add("burgerservicenummer", bsn);
            if (body != null)
                request.Content = new StringContent(body as string ?? JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            // Blocks on the result, so each test gets the final response synchronously.
            return invoker.SendAsync(request, CancellationToken.None).Result;
        }

        public static JObject Json(HttpResponseMessage response)
        {
            // Throws if the body is not a JSON object, which also fails the calling test.
            return JObject.Parse(response.Content.ReadAsStringAsync().Result);
        }

        /// <summary>
        /// A participant as WingsConnect answers it, with a partner and the given participations.
        /// </summary>
        public static JObject Deelnemer(string bsn, params string[] deelnemingnummers)
        {
            JArray deelnemingen = new JArray();
            foreach (string nummer in deelnemingnummers)
                deelnemingen.Add(new JObject { ["deelnemingnummer"] = nummer, ["werkgever"] = "Werkgever " + nummer, ["datumVanaf"] = "2001-01-01" });
            return new JObject
            {
                ["burgerservicenummer"] = bsn,
                ["geslachtsnaam"] = "Jansen",
                ["reglementairePartner"] = new JObject { ["burgerservicenummer"] = "987654321", ["geslachtsnaam"] = "Pietersen" },
                ["deelnemingen"] = deelnemingen
            };
        }

        /// <summary>
        /// A present-value record (geb766) as the back office answers it: the possibility flag, the
        /// type of scheme, four leaflet codes and five participation periods.
        /// </summary>
        public static JObject Geb766(string mogelijk, string type = "U", int error = 0)
        {
            // Two of the four leaflet codes are blank, one a single space, and only the first of
            // the five periods has data, so every record built here contains empty entries.
            return new JObject
            {
                ["WSS"] = new JObject { ["WSS_Error"] = error },
                ["geb766pivt_mogelijk"] = mogelijk,
                ["geb766pivt_type_regeling"] = type,
                ["geb766pivt_overdrachtswaarde"] = 1000.50m,
                ["geb766pivt_mutdat"] = "20261130",
                ["geb766pivt_kp_datum_np"] = "00000000",
                ["geb766pivt_cw_op"] = 900.25m,
                ["bijsluitertekst"] = new JArray("B01", " ", "", "B04"),
                ["geb766pivt-deelnameperioden"] = new JArray(
                    new JObject { ["geb766pivt_dlnmrj_type"] = "Deelname", ["geb766pivt_dlnmrj_vanaf"] = "2001-01-01", ["geb766pivt_dlnmrjaren"] = 10m },
                    new JObject(), new JObject(), new JObject(), new JObject())
            };
        }

        /// <summary>
        /// A quote record (geb761) as the back office answers it.
        /// </summary>
        public static JObject Geb761(string mogelijk, string type = "U", int error = 0)
        {
            return new JObject
            {
                ["WSS"] = new JObject { ["WSS_Error"] = error, ["WSS_Message"] = "" },
                ["geb761pivt_mogelijk"] = mogelijk,
                ["geb761pivt_type_regeling"] = type,
                ["geb761pivt_circuit"] = "W",
                ["geb761pivt_mutdat"] = "20261130",
                ["geb761pivt_dj"] = 4.25m,
                ["geb761pivt_bijsluitertekst"] = new JArray("B01", "", "", "")
            };
        }

        public void Dispose()
        {
            // The back-office server stops first, then the service, and the data folder is deleted
            // last together with everything in it.
            StopWings();
            invoker.Dispose();
            Directory.Delete(Data, true);
        }
    }

    [CollectionDefinition("service")]
    public class ServiceCollection : ICollectionFixture<ServiceFixture>
    {
    }
}
