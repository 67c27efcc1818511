// Stand-in for the fund's back office, the pension administration behind WingsServices and
// WingsConnect: a whole host system that is not rebuilt here. It serves both internal APIs on a
// loopback prefix from the records in a data folder:
//   deelnemers/<bsn>.json           the participant (known: J when the file exists, else N; else 404)
//   geb766/<bsn>-<polis>.json       the present-value record, merged over the posted one
//   geb761/<bsn>-<polis>.json       the quote record, merged over the posted one (no file: WSS_Error 802)
//   ontvangen/                      every posted body (geb766pivt, geb761pivt, woinacc, wouitacc)
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace Wings
{
    public static class Program
    {
        /// <summary>
        /// Arguments: the listener prefix (e.g. http://127.0.0.1:5081/) and the data folder.
        /// </summary>
        public static void Main(string[] args)
        {
            Start(args[0], args[1]);
            Console.WriteLine("Wings stand-in serves " + args[1] + " on " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public static HttpListener Start(string prefix, string dataFolder)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (Exception) { return; }
                    Answer(context, dataFolder);
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        private static void Answer(HttpListenerContext context, string data)
        {
            string[] path = context.Request.Url.AbsolutePath.Trim('/').Split('/');
            int status = 200;
            string answer = "";
            try
            {
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                string api = path.Length > 2 && path[0] == "api" ? path[1] : "";
                if (api == "Wings" && path[2] == "Ping" || api == "pivt" && path[2] == "ping")
                {
                    answer = "\"pong\"";
                }
                else if (api == "Wings" && (path[2] == "geb766pivt" || path[2] == "geb761pivt"))
                {
                    JObject record = JObject.Parse(body);
                    string key = record[path[2] + "_bsn"] + "-" + record[path[2] + "_polis"];
                    Keep(data, path[2] + "-" + key, body);
                    string file = Path.Combine(data, path[2].Substring(0, 6), key + ".json");
                    if (File.Exists(file))
                        record.Merge(JObject.Parse(File.ReadAllText(file)));
                    else
                        record["WSS"] = new JObject { ["WSS_Error"] = 802, ["WSS_Message"] = "Geen gegevens gevonden" };
                    answer = record.ToString();
                }
                else if (api == "pivt" && path.Length >= 5 && path[3] == "deelnemers")
                {
                    string file = Path.Combine(data, "deelnemers", path[4] + ".json");
                    if (path.Length == 6 && path[5] == "bekend")
                        answer = new JObject { ["ID"] = path[4], ["Value"] = File.Exists(file) ? "J" : "N" }.ToString();
                    else if (path.Length == 5 && File.Exists(file))
                        answer = File.ReadAllText(file);
                    else
                        status = 404;
                }
                else if (api == "pivt" && path.Length == 4 && (path[2] == "woinacc" || path[2] == "wouitacc"))
                {
                    Keep(data, path[2] + "-" + path[3], body);
                }
                else
                {
                    status = 404;
                }
            }
            catch (Exception ex)
            {
                status = 500;
                answer = new JObject { ["error"] = ex.Message }.ToString();
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private static void Keep(string data, string name, string body)
        {
            Directory.CreateDirectory(Path.Combine(data, "ontvangen"));
            File.WriteAllText(Path.Combine(data, "ontvangen", name + ".json"), body);
        }
    }
}
