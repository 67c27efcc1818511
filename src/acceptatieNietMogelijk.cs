/*
 * Holds two strings, set by the constructor, that a serializer writes under their property names
 * woNietMogelijk and burgerservicenummer.
 */
using System.Web;

namespace PIVTBSGAPI.Models
{
    public class acceptatieNietMogelijk
    {
        public string woNietMogelijk { get; set; }

        public string burgerservicenummer { get; set; }

        public acceptatieNietMogelijk(string pWoNietMogelijk, string pBSN)
        {
            this.woNietMogelijk = pWoNietMogelijk;
            this.burgerservicenummer = pBSN;
        }
    }
}
