/*
 * Pairs a Deelnemer with an HTTP status; left unset, the status is 0.
 */
using System.Net;

namespace PIVTBSGAPI.Models
{
    public class WCDeelnemer
    {
        public Deelnemer deelnemer { get; set; }
        public System.Net.HttpStatusCode httpStatusCode { get; set; }
    }
}
