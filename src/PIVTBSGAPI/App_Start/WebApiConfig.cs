using System.Web.Http;

namespace PIVTBSGAPI
{
    /// <summary>
    /// The start of the service, as the host (IIS) calls it: maps the attribute routes of the
    /// controllers.
    /// </summary>
    public static class WebApiConfig
    {
        public static void Register(HttpConfiguration config)
        {
            config.MapHttpAttributeRoutes();
        }
    }
}
