/*
 * Bundles DB and DC offerte results with an int error code and a message.
 */
using System.Web;

namespace PIVTBSGAPI.Models
{
    public class WSOfferte
    {
        public OfferteDB ofDBWings { get; set; }
        public OfferteDC ofDCWings { get; set; }
        public int ofErrorCode { get; set; }
        public string ofMessage { get; set; }

    }

}
