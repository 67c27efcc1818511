/*
 * Bundles a DB and a DC contanteWaarde result with an int error code and message.
 */
using System.Web;

namespace PIVTBSGAPI.Models
{
    public class WSContanteWaarde
    {
        public contanteWaardeDB cwDBWings { get; set; }
        public contanteWaardeDC cwDCWings { get; set; }
        public int cwErrorCode { get; set; }
        public string cwMessage { get; set; }

    }

}
