/*
 * JSON message for a value transfer that cannot take place. It names the request, the transfer id,
 * the participant and the request date, and nests the transferring and receiving fund under the
 * pensioenuitvoerder names. Opt-in serialization on the outer class means only attributed
 * properties are written.
 */
using Newtonsoft.Json;

namespace PIVTBSGAPI.Models
{
    [JsonObject(MemberSerialization.OptIn)]
    public class NietMogelijkeWaardeoverdracht
    {
        [JsonProperty(PropertyName = "verzoekType")]
        public string verzoekType { get; set; }

        [JsonProperty(PropertyName = "waardeoverdrachtId")]
        public string waardeoverdrachtId { get; set; }

        [JsonProperty(PropertyName = "burgerservicenummer")]
        public string burgerservicenummer { get; set; }

        [JsonProperty(PropertyName = "aanvraagdatum")]
        public string aanvraagdatum { get; set; }

        [JsonProperty("overdragendePensioenuitvoerder")]
        public uitgaandFonds uitgaandFonds { get; set; }

        [JsonProperty("ontvangendePensioenuitvoerder")]
        public ontvangendFonds ontvangendFonds { get; set; }
    }
    /// <summary>
    /// Transferring fund. Its fondscode and fondsnaam are renamed to pensioenuitvoerderCode and
    /// pensioenuitvoerderNaam in JSON.
    /// </summary>
    public class uitgaandFonds
    {
        [JsonProperty(PropertyName = "pensioenuitvoerderCode")]
        public string fondscode { get; set; }

        [JsonProperty(PropertyName = "pensioenuitvoerderNaam")]
        public string fondsnaam { get; set; }

        [JsonProperty(PropertyName = "deelnemingnummer")]
        public string deelnemingnummer { get; set; }
    }
    /// <summary>
    /// Receiving fund, with the same three JSON names as uitgaandFonds, so both sides serialize
    /// alike.
    /// </summary>
    public class ontvangendFonds
    {
        [JsonProperty(PropertyName = "pensioenuitvoerderCode")]
        public string fondscode { get; set; }

        [JsonProperty(PropertyName = "pensioenuitvoerderNaam")]
        public string fondsnaam { get; set; }

        [JsonProperty(PropertyName = "deelnemingnummer")]
        public string deelnemingnummer { get; set; }
    }
}
