/*
 * Request body for a present-value calculation. Opt-in serialization writes only the three
 * attributed properties, and ontvangendFondsCode goes out under a different JSON name.
 */
using Newtonsoft.Json;

namespace PIVTBSGAPI.Models
{
    [JsonObject(MemberSerialization.OptIn)]
    public class ContanteWaardeRequest
    {
        [JsonProperty(PropertyName = "ontvangendePensioenuitvoerderCode")]
        public string ontvangendFondsCode { get; set; }

        [JsonProperty(PropertyName = "berekeningsdatum")]
        public string berekeningsdatum { get; set; }

        [JsonProperty(PropertyName = "scenariodatum")]
        public string scenariodatum { get; set; }
        }
}
