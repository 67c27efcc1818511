/*
 * Flat string record for a former partner, with a validity period from datumVanaf to datumTot;
 * VOP_DB_CW and VOP_DC_CW embed it.
 */
using PIVTBSGAPI.Proces;

namespace PIVTBSGAPI.Models
{
    public class exPartner
    {
        public string burgerservicenummer { get; set; }
        public string datumVanaf { get; set; }
        public string datumTot { get; set; }
        public string geslachtsnaam { get; set; }
        public string voorvoegsels { get; set; }
        public string voorletters { get; set; }
        public string geslacht { get; set; }
        public string geboortedatum { get; set; }
    }
}
