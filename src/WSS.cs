using System;
using System.Web;
using Newtonsoft.Json;

namespace PIVTBSGAPI.Models
{
    /// <summary>
    /// Session header shared by the back-office calls; the error and message here tell whether the
    /// call succeeded.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class WSS
    {
        /// <summary>
        /// Kept as a binary int, not text, in the record layout.
        /// </summary>
        [JsonProperty(PropertyName = "WSS_SessionId")]
        public int WSS_SessionId;  // Binary
        [JsonProperty(PropertyName = "WSS_StartTime")]
        public String WSS_StartTime;  // O Ymdhms
        [JsonProperty(PropertyName = "WSS_Options")]
        public int WSS_Options;  // Binary (3 option bits, if binary 3rd bit on then:)     
                                 // output variabelen mogen niet defined memory gedeelte
                                 // te groot is opties zijn er niet bruikbaar
        [JsonProperty(PropertyName = "WSS_Error")]
        public int WSS_Error;  // O 4 0=no error detected otherwise see below 
        /// <summary>
        /// Up to 70 characters; empty when there is no error or remark.
        /// </summary>
        [JsonProperty(PropertyName = "WSS_Message")]
        public String WSS_Message;  // O 70 Error message or remark empty.
        [JsonProperty(PropertyName = "WSS_Filler1")]
        public String WSS_Filler1;
        /// <summary>
        /// End-of-string marker that closes the fixed record.
        /// </summary>
        [JsonProperty(PropertyName = "WSS_EOS")]
        public String WSS_EOS;  // End Of String - = 0
    }
}
