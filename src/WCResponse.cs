/*
 * Wraps an arbitrary ID and value with an int Volgnr, an optional date and a status for JSON
 * output.
 */
using System;
using System.Web;
using Newtonsoft.Json;

namespace PIVTBSGAPI.Models
{
    [JsonObject(MemberSerialization.OptIn)]
    public class WCResponse
    {
        /// <summary>
        /// Typed as object, so the serializer writes whatever runtime type is stored, such as a
        /// number, string or nested object.
        /// </summary>
        [JsonProperty (PropertyName = "ID")]
        public Object ID { get; set; }

        [JsonProperty(PropertyName = "Value")]
        public Object Value { get; set; }

        [JsonProperty(PropertyName = "Volgnr")]
        public int Volgnr { get; set; }

        /// <summary>
        /// Written under the key Geldigheidsdatum with a lowercase d, and written as null when no
        /// date is given.
        /// </summary>
        [JsonProperty(PropertyName = "Geldigheidsdatum")]
        public Nullable<System.DateTime> GeldigheidsDatum { get; set; }

        [JsonProperty(PropertyName = "Status")]
        public string Status { get; set; }

        //Constructor
        public WCResponse(object pID, object pValue, int pVolgnr, Nullable<DateTime> pGeldigheidsdatum, string pStatus)
        {
            this.ID = pID;
            this.Value = pValue;
            this.Volgnr = pVolgnr;
            this.GeldigheidsDatum = pGeldigheidsdatum;
            this.Status = pStatus;
        }
    }
}
