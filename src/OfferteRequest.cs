/*
 * Defines the JSON shape of a quote request: a flat set of person and calculation fields plus
 * optional nested blocks for DB and DC values, partner values, per-relation DB and DC values and
 * participation periods. Dates travel as strings and are not parsed here. Several C# names differ
 * from their JSON keys, so the JsonProperty names, not the property names, fix the wire format.
 */
using System;
using System.Web;
using Newtonsoft.Json;

namespace PIVTBSGAPI.Models
{
    /// <summary>
    /// Opt-in means a property without a JsonProperty attribute is neither read nor written.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class OfferteRequest
    {
        /// <summary>
        /// Bound to the key overdragendePensioenuitvoerderCode, not to the property name.
        /// </summary>
        [JsonProperty(PropertyName = "overdragendePensioenuitvoerderCode")]
        public string uitgaandFondsCode { get; set; }

        [JsonProperty(PropertyName = "burgerservicenummer")]
        public string burgerservicenummer { get; set; }

        [JsonProperty(PropertyName = "geboortedatum")]
        public string geboortedatum { get; set; }

        /// <summary>
        /// A non-nullable bool: when the key is missing it stays false, the same as an explicit
        /// false.
        /// </summary>
        [JsonProperty(PropertyName = "heeftReglementairePartner")]
        public bool heeftReglementairePartner { get; set; }

        [JsonProperty(PropertyName = "geslacht")]
        public string geslacht { get; set; }

        [JsonProperty(PropertyName = "berekeningsdatum")]
        public string berekeningsdatum { get; set; }

        [JsonProperty(PropertyName = "scenariodatum")]
        public string scenariodatum { get; set; }

        [JsonProperty(PropertyName = "deelnemingnummer")]
        public string deelnemingnummer { get; set; }

        [JsonProperty(PropertyName = "typeWaardeoverdracht")]
        public string typeWaardeoverdracht { get; set; }

        /// <summary>
        /// Stays 0 when absent, so a missing value cannot be told apart from a zero amount.
        /// </summary>
        [JsonProperty(PropertyName = "overdrachtswaarde")]
        public decimal overdrachtswaarde { get; set; }

        [JsonProperty(PropertyName = "ouderdomspensioenDB")]
        public OPOfferteRequestDB ouderdomspensioenDB { get; set; }

        [JsonProperty(PropertyName = "ouderdomspensioenDC")]
        public OPOfferteRequestDC ouderdomspensioenDC { get; set; }

        [JsonProperty(PropertyName = "partnerpensioen")]
        public NPOfferteRequest partnerpensioen { get; set; }

        /// <summary>
        /// Arrays stay null, not empty, when their key is absent, so readers must check for null
        /// before iterating.
        /// </summary>
        [JsonProperty(PropertyName = "verevendeOuderdomspensioenenDB")]
        public VOPOfferteRequestDB[] verevendeOuderdomspensioenenDB { get; set; }

        [JsonProperty(PropertyName = "verevendeOuderdomspensioenenDC")]
        public VOPOfferteRequestDC[] verevendeOuderdomspensioenenDC { get; set; }

        [JsonProperty(PropertyName = "deelnamePeriodes")]
        public deelnamePeriode[] deelnamePeriodes { get; set; }


    }

    /// <summary>
    /// The nested types carry no JsonObject attribute, so every public property is serialized;
    /// JsonProperty here only fixes the key.
    /// </summary>
    public class OPOfferteRequestDB
    {
        [JsonProperty(PropertyName = "contanteWaarde")]
        public decimal contanteWaarde { get; set; }
    }

    /// <summary>
    /// The three DC amounts are nullable, unlike the DB amount, so an omitted value stays null
    /// instead of becoming 0.
    /// </summary>
    public class OPOfferteRequestDC
    {
        [JsonProperty(PropertyName = "contanteWaardeBeleggingsKapitaal")]
        public Nullable<decimal> contanteWaardeBeleggingsKapitaal { get; set; }

        [JsonProperty(PropertyName = "contanteWaardeGarantieKapitaal")]
        public Nullable<decimal> contanteWaardeGarantieKapitaal { get; set; }

        [JsonProperty(PropertyName = "contanteWaardeVerzekerdeAanspraken")]
        public Nullable<decimal> contanteWaardeVerzekerdeAanspraken { get; set; }
    }

    public class NPOfferteRequest
    {
        [JsonProperty(PropertyName = "contanteWaarde")]
        public decimal contanteWaarde { get; set; }

        [JsonProperty(PropertyName = "somAchterblijvendBpp")]
        public decimal somAchterblijvendBpp { get; set; }
    }

    /// <summary>
    /// Same amount as OPOfferteRequestDB plus an int relatienummer per entry.
    /// </summary>
    public class VOPOfferteRequestDB
    {
        [JsonProperty(PropertyName = "contanteWaarde")]
        public decimal contanteWaarde { get; set; }

        [JsonProperty(PropertyName = "relatienummer")]
        public int relatienummer { get; set; }
    }

    /// <summary>
    /// Repeats the three nullable DC amounts of OPOfferteRequestDC with a relatienummer added.
    /// </summary>
    public class VOPOfferteRequestDC
    {
        [JsonProperty(PropertyName = "contanteWaardeBeleggingsKapitaal")]
        public Nullable<decimal> contanteWaardeBeleggingsKapitaal { get; set; }

        [JsonProperty(PropertyName = "contanteWaardeGarantieKapitaal")]
        public Nullable<decimal> contanteWaardeGarantieKapitaal { get; set; }

        [JsonProperty(PropertyName = "contanteWaardeVerzekerdeAanspraken")]
        public Nullable<decimal> contanteWaardeVerzekerdeAanspraken { get; set; }

        [JsonProperty(PropertyName = "relatienummer")]
        public int relatienummer { get; set; }
    }
}
