/*
 * Builds an acceptance reply from a burgerservicenummer, a status and a redenWeigering text.
 */
using System.Web;
using System.ComponentModel;

namespace PIVTBSGAPI.Models
{
    public class WaardeoverdrachtAcceptatieResponse
    {
        public string burgerservicenummer { get; set; }
        public string status { get; set; }
        /// <summary>
        /// DefaultValue does not initialize the property; a null passed to the constructor stays
        /// null, and Json.NET only consults the attribute under DefaultValueHandling settings.
        /// </summary>
        [DefaultValue("")]
        public string redenWeigering { get; set; }

        public WaardeoverdrachtAcceptatieResponse(string pBurgerServiceNummer,string pStatus, string pRedenWeigering)
        {
            this.burgerservicenummer = pBurgerServiceNummer;
            this.status = pStatus;
            this.redenWeigering = pRedenWeigering;
        }
    }

   
}
