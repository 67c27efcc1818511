/*
 * Carries an error payload for JSON output: a fund code, a message and a numeric code, with opt-in
 * serialization so only the three attributed properties are written.
 */
using System;
using System.Web;
using Newtonsoft.Json;
using System.Net;

namespace PIVTBSGAPI.Models
{
    [JsonObject(MemberSerialization.OptIn)]
    public class Error
    {
        [JsonProperty(PropertyName = "pensioenuitvoerderCode")]
        public string uNummerFonds { get; set; }

        [JsonProperty(PropertyName = "message")]
        public string message { get; set; }

        [JsonProperty(PropertyName = "code")]
        public Nullable<int> code { get; set; }

        public Error(string pUNummerFonds, string pMessage, int pCode)
        {
            this.uNummerFonds = pUNummerFonds;
            this.message = pMessage;
            this.code = pCode;
        }

        /// <summary>
        /// Casts the enum to its numeric value, so HttpStatusCode.NotFound is stored as 404.
        /// </summary>
        public Error(string pUNummerFonds, string pMessage, HttpStatusCode pCode)
        {
            this.uNummerFonds = pUNummerFonds;
            this.message = pMessage;
            this.code = (int)pCode;
        }

    }
}
