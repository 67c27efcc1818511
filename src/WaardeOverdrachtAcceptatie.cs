/*
 * Maps a nested JSON document onto C# classes through Newtonsoft attributes. The root
 * WaardeOverdrachtAcceptatie holds identifiers, dates kept as strings, a pdf string and two nested
 * pension-provider objects. UitgaandFonds carries partner, ex-partner and participation data, down
 * to the Overdrachtswaarde breakdown per relatienummer. No class holds logic, and the dates stay
 * strings, so their format is whatever the JSON contains.
 */
using Newtonsoft.Json;

namespace PIVTBSGAPI.Models
{
    /// <summary>
    /// Opt-in applies to this root class only. Several JSON names differ from the C# names; for
    /// example, tenaamstellingOntvangendePensioenuitvoerder fills TenaamstellingOntvangendFonds.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class WaardeOverdrachtAcceptatie
    {
        [JsonProperty("waardeoverdrachtId")]
        public string WaardeoverdrachtId { get; set; }

        [JsonProperty("burgerservicenummer")]
        public string Burgerservicenummer { get; set; }

        [JsonProperty("bankrekeningnummer")]
        public string Bankrekeningnummer { get; set; }

        [JsonProperty("tenaamstellingOntvangendePensioenuitvoerder")]
        public string TenaamstellingOntvangendFonds { get; set; }

        [JsonProperty("betaalomschrijving")]
        public string Betaalomschrijving { get; set; }

        [JsonProperty("typeWaardeoverdracht")]
        public string TypeWaardeoverdracht { get; set; }

        [JsonProperty("berekeningsdatum")]
        public string Berekeningsdatum { get; set; }

        /// <summary>
        /// The keys overdragendePensioenuitvoerder and ontvangendePensioenuitvoerder fill these two
        /// properties. Renaming a property leaves the JSON unchanged, while editing the attribute
        /// string changes it.
        /// </summary>
        [JsonProperty("overdragendePensioenuitvoerder")]
        public UitgaandFonds UitgaandFonds { get; set; }

        [JsonProperty("ontvangendePensioenuitvoerder")]
        public OntvangendFonds OntvangendFonds { get; set; }

        [JsonProperty("akkoorddatum")]
        public string Akkoorddatum { get; set; }

        [JsonProperty("akkoordDeelnemer")]
        public string AkkoordDeelnemer { get; set; }

        [JsonProperty("akkoordPartner")]
        public string AkkoordPartner { get; set; }

        [JsonProperty("pdf")]
        public string Pdf { get; set; }

    }
    public class UitgaandFonds
    {
        [JsonProperty("pensioenuitvoerderCode")]
        public string Fondscode { get; set; }

        [JsonProperty("pensioenuitvoerderNaam")]
        public string Fondsnaam { get; set; }

        [JsonProperty("reglementairePartner")]
        public ReglementairePartner ReglementairePartner { get; set; }

        /// <summary>
        /// An array, so zero, one or several ex-partners can be listed. Each is tied to its CW_VLOP
        /// entry by relatienummer.
        /// </summary>
        [JsonProperty("exPartners")]
        public ExPartner[] ExPartners { get; set; }

        [JsonProperty("deelneming")]
        public UitgaandFondsDeelneming Deelneming { get; set; }
    }

    public class ReglementairePartner
    {
        [JsonProperty("burgerservicenummer")]
        public string Burgerservicenummer { get; set; }

        [JsonProperty("geslachtsnaam")]
        public string Geslachtsnaam { get; set; }

        [JsonProperty("voorvoegsels")]
        public string Voorvoegsels { get; set; }

        [JsonProperty("voorletters")]
        public string Voorletters { get; set; }

        [JsonProperty("geslacht")]
        public string Geslacht { get; set; }

        [JsonProperty("geboortedatum")]
        public string Geboortedatum { get; set; }

    }
    /// <summary>
    /// Relatienummer is a long here but an int in CW_VLOP, so a number above Int32.MaxValue fits
    /// here but cannot be read into CW_VLOP.
    /// </summary>
    public class ExPartner
    {
        [JsonProperty("relatienummer")]
        public long Relatienummer { get; set; }

        [JsonProperty("burgerservicenummer")]
        public string Burgerservicenummer { get; set; }

        [JsonProperty("datumVanaf")]
        public string DatumVanaf { get; set; }

        [JsonProperty("datumTot")]
        public string DatumTot { get; set; }

        [JsonProperty("geslachtsnaam")]
        public string Geslachtsnaam { get; set; }

        [JsonProperty("voorvoegsels")]
        public string Voorvoegsels { get; set; }

        [JsonProperty("voorletters")]
        public string Voorletters { get; set; }

        [JsonProperty("geslacht")]
        public string Geslacht { get; set; }

        [JsonProperty("geboortedatum")]
        public string Geboortedatum { get; set; }
    }

    public class UitgaandFondsDeelneming
    {
        [JsonProperty("deelnemingnummer")]
        public string Deelnemingnummer { get; set; }

        [JsonProperty("werkgever")]
        public string Werkgever { get; set; }

        [JsonProperty("datumVanaf")]
        public string DatumVanaf { get; set; }

        [JsonProperty("datumTot")]
        public string DatumTot { get; set; }

        [JsonProperty("deelnamePeriodes")]
        public deelnamePeriode[] deelnamePeriodes { get; set; }

        [JsonProperty("overdrachtswaarde")]
        public Overdrachtswaarde overdrachtswaarde { get; set; }

    }
    /// <summary>
    /// Only overdrachtswaarde is non-nullable, so a missing value reads as 0, while the other
    /// amounts stay null when absent.
    /// </summary>
    public class Overdrachtswaarde
    {
        [JsonProperty("overdrachtswaarde")]
        public decimal overdrachtswaarde { get; set; }

        [JsonProperty("contantewaardeOuderdomspensioen")]
        public decimal? contantewaardeOuderdomspensioen { get; set; }

        [JsonProperty("contantewaardePartnerpensioen")]
        public decimal? contantewaardePartnerpensioen { get; set; }

        [JsonProperty("contantewaardesVerevendLOP")]
        public CW_VLOP[] contantewaardesVerevendLOP { get; set; }

        [JsonProperty("somAchterblijvendBpp")]
        public decimal? somAchterblijvendBpp { get; set; }

    }
    /// <summary>
    /// The C# name contanteWaarde differs in case from the JSON key contantewaarde, which the
    /// attribute bridges.
    /// </summary>
    public class CW_VLOP
    {
        [JsonProperty(PropertyName = "relatienummer")]
        public int relatienummer { get; set; }

        [JsonProperty(PropertyName = "contantewaarde")]
        public decimal contanteWaarde { get; set; }
    }

    public class OntvangendFonds
    {
        [JsonProperty("pensioenuitvoerderCode")]
        public string Fondscode { get; set; }

        [JsonProperty("pensioenuitvoerderNaam")]
        public string Fondsnaam { get; set; }

        [JsonProperty("deelneming")]
        public OntvangendFondsDeelneming Deelneming { get; set; }
    }
}
