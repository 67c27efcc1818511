// Stand-in for IIS and for the sign-in service (IdentityServer and its bearer-token middleware),
// neither of which runs here. It calls WebApiConfig.Register as IIS would, serves the API through
// Web API's own HttpServer on an HttpListener prefix, and turns a bearer token listed in its token
// file into an authenticated principal with a client_id claim and one scope claim per scope.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Http;

namespace PIVTBSGAPI.WebHost
{
    public static class Program
    {
        /// <summary>
        /// Arguments: the listener prefix (default http://127.0.0.1:5080/) and the token file
        /// (default tokens.txt beside the program).
        /// </summary>
        public static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:5080/";
            string tokenFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tokens.txt");
            HttpMessageInvoker invoker = new HttpMessageInvoker(CreateServer(tokenFile));

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("PIVTBSGAPI serves on " + prefix);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                Task.Run(() => Answer(invoker, context));
            }
        }

        /// <summary>
        /// The API as the host joins it: WebApiConfig.Register, then the bearer tokens.
        /// </summary>
        public static HttpServer CreateServer(string tokenFile)
        {
            HttpConfiguration config = new HttpConfiguration();
            WebApiConfig.Register(config);
            config.MessageHandlers.Add(new BearerTokenHandler(tokenFile));
            return new HttpServer(config);
        }

        private static async Task Answer(HttpMessageInvoker invoker, HttpListenerContext context)
        {
            HttpListenerRequest listenerRequest = context.Request;
            HttpRequestMessage request = new HttpRequestMessage(new HttpMethod(listenerRequest.HttpMethod), listenerRequest.Url);
            MemoryStream body = new MemoryStream();
            listenerRequest.InputStream.CopyTo(body);
            body.Position = 0;
            request.Content = new StreamContent(body);
            foreach (string name in listenerRequest.Headers.AllKeys)
            {
                string[] values = listenerRequest.Headers.GetValues(name);
                if (!request.Headers.TryAddWithoutValidation(name, values))
                    request.Content.Headers.TryAddWithoutValidation(name, values);
            }

            HttpListenerResponse listenerResponse = context.Response;
            try
            {
                using (HttpResponseMessage response = await invoker.SendAsync(request, CancellationToken.None))
                {
                    listenerResponse.StatusCode = (int)response.StatusCode;
                    foreach (var header in response.Headers)
                        listenerResponse.Headers.Add(header.Key, string.Join(",", header.Value));
                    byte[] content = response.Content == null ? new byte[0] : await response.Content.ReadAsByteArrayAsync();
                    listenerResponse.ContentType = response.Content?.Headers.ContentType?.ToString();
                    listenerResponse.OutputStream.Write(content, 0, content.Length);
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                listenerResponse.StatusCode = 500;
            }
            listenerResponse.Close();
        }
    }

    /// <summary>
    /// Sets the principal of a request that carries "Authorization: Bearer &lt;token&gt;" with a
    /// token from the file; any other request stays anonymous.
    /// </summary>
    public class BearerTokenHandler : DelegatingHandler
    {
        private readonly Dictionary<string, string[]> tokens = new Dictionary<string, string[]>();

        public BearerTokenHandler(string tokenFile)
        {
            foreach (string line in File.ReadAllLines(tokenFile))
            {
                string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length >= 2 && !words[0].StartsWith("#"))
                    tokens[words[0]] = words.Skip(1).ToArray();
            }
        }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var authorization = request.Headers.Authorization;
            string[] entry;
            if (authorization != null && authorization.Scheme == "Bearer" && authorization.Parameter != null
                && tokens.TryGetValue(authorization.Parameter, out entry))
            {
                List<Claim> claims = new List<Claim> { new Claim("client_id", entry[0]) };
                claims.AddRange(entry.Skip(1).Select(scope => new Claim("scope", scope)));
                request.GetRequestContext().Principal = new ClaimsPrincipal(new ClaimsIdentity(claims, "Bearer"));
            }
            return base.SendAsync(request, cancellationToken);
        }
    }
}
