/*
 * Participant record with name parts, gender, birth date, an optional partner and a list of
 * deelneming entries; the DefaultValue attributes only describe a default for serializers and do
 * not initialise the properties.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace PIVTBSGAPI.Models
{
    public class Deelnemer
    {
        public string burgerservicenummer { get; set; }
        public string geslachtsnaam { get; set; }
        [DefaultValue("")]
        public string voorvoegsels { get; set; }
        [DefaultValue("")]
        public string voorletters { get; set; }
        public string geslacht { get; set; }
        public string geboortedatum { get; set; }
        public deelnemerpartner reglementairePartner { get; set; }
        public List<deelneming> deelnemingen { get; set; }
       }
}
