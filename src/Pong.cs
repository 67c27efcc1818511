/*
 * Wraps one message string set through the constructor; the property remains settable.
 */
using System.Web;

namespace PIVTBSGAPI.Models
{
    public class Pong
    {
        public Pong(string pMessage)
        {
            this.message = pMessage;
        }

        public string message { get; set; }
    }
}
