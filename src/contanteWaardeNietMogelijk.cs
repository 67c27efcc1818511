/*
 * Result for a participant whose value transfer is not possible, pairing the reason text with the
 * citizen service number.
 */
using PIVTBSGAPI.Proces;

namespace PIVTBSGAPI.Models
{
    public class contanteWaardeNietMogelijk
    {
        public string woNietMogelijk { get; set; }
        public string burgerservicenummer { get; set; }
         
        public contanteWaardeNietMogelijk(string pWoNietMogelijk, string pBSN)
        {
            woNietMogelijk = pWoNietMogelijk;
            burgerservicenummer = pBSN;
        }
    }
}
