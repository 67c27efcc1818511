/*
 * Describes a participation record with employer and start date, and a nested AcceptatieOfferte
 * holding a date and three decimals; dates stay strings.
 */
using Newtonsoft.Json;

namespace PIVTBSGAPI.Models
{
    /// <summary>
    /// Without OptIn every public property is serialized; the attributes map the PascalCase names
    /// to camelCase keys.
    /// </summary>
    public class OntvangendFondsDeelneming
    {
        [JsonProperty("deelnemingnummer")]
        public string Deelnemingnummer { get; set; }
        [JsonProperty("werkgever")]
        public string Werkgever { get; set; }
        [JsonProperty("datumVanaf")]
        public string DatumVanaf { get; set; }
        [JsonProperty("offerte")]
        public AcceptatieOfferte Offerte { get; set; }
    }

    public class AcceptatieOfferte
    {
        [JsonProperty("pensioendatum")]
        public string pensioendatum { get; set; }
        /// <summary>
        /// These decimals default to 0 when their key is missing.
        /// </summary>
        [JsonProperty("lopPensioenleeftijd")]
        public decimal lopPensioenleeftijd { get; set; }
        [JsonProperty("lppVoorKantelpunt")]
        public decimal lppVoorKantelpunt { get; set; }
        [JsonProperty("inTeKopenDienstjaren")]
        public decimal InTeKopenDienstjaren { get; set; }
    }
}
