/*
 * Partner details of a participant, kept as plain strings, set in one go by the only constructor.
 */
using System.ComponentModel;

namespace PIVTBSGAPI.Models
{
    public class deelnemerpartner
    {
        public string burgerservicenummer { get; set; }
        public string geslachtsnaam { get; set; }
        [DefaultValue("")]
        public string voorvoegsels { get; set; }
        [DefaultValue("")]
        public string voorletters { get; set; }
        public string geslacht { get; set; }
        public string geboortedatum { get; set; }

        /// <summary>
        /// There is no parameterless constructor, so every partner is built with all six values;
        /// pVoorvoegsel fills the plural voorvoegsels, and a null argument stays null despite the
        /// DefaultValue attributes.
        /// </summary>
        public deelnemerpartner(string pBSN
            , string pGeslachtsnaam
            , string pVoorvoegsel
            , string pVoorletters
            , string pGeslacht
            , string pGeboortedatum
        )
        {
            burgerservicenummer = pBSN;
            geslachtsnaam = pGeslachtsnaam;
            voorvoegsels = pVoorvoegsel;
            voorletters = pVoorletters;
            geslacht = pGeslacht;
            geboortedatum = pGeboortedatum;
        }
    }
}
