using System.Configuration;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

namespace PIVTBSGAPI.Proces
{
    /// <summary>
    /// Request headers and the per-fund settings of Web.config (appSettings).
    /// </summary>
    public static class AlgemeneVerwerking
    {
        /// <summary>
        /// The first value of the header, "" when the request does not carry it.
        /// </summary>
        public static string ZoekHeader(HttpRequestMessage request, string name)
        {
            IEnumerable<string> values;
            return request.Headers.TryGetValues(name, out values) ? values.First() : "";
        }

        /// <summary>
        /// The pensioenuitvoerder code of the fund ("uNummer.{fonds}").
        /// </summary>
        public static string uNummer(string fonds)
        {
            return ConfigurationManager.AppSettings["uNummer." + fonds];
        }

        /// <summary>
        /// False while the fund is listed in "FondsenInOnderhoud" (comma-separated).
        /// </summary>
        public static bool serviceIsAvailable(string fonds)
        {
            string onderhoud = ConfigurationManager.AppSettings["FondsenInOnderhoud"] ?? "";
            return !onderhoud.Split(',').Select(f => f.Trim()).Contains(fonds);
        }

        /// <summary>
        /// True unless the version in the URL is the accepted one ("UrlVersie").
        /// </summary>
        public static bool urlVersionInvalid(string versie)
        {
            return versie != ConfigurationManager.AppSettings["UrlVersie"];
        }

        /// <summary>
        /// The fund's investment-information URL ("BeleggingsURL.{fonds}").
        /// </summary>
        public static string BeleggingsURL(string fonds)
        {
            return ConfigurationManager.AppSettings["BeleggingsURL." + fonds];
        }
    }
}
