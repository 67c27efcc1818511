/*
 * Pairs a citizen service number with a known flag; the constructor always assigns a non-null
 * value to the nullable isBekend.
 */
namespace PIVTBSGAPI.Models
{
    public class Deelnemerbekend
    {
        public string burgerservicenummer { get; set; }
        public bool? isBekend { get; set; }

        public Deelnemerbekend(string pBSN
            , bool pIsBekend
        )
        {
            burgerservicenummer = pBSN;
            isBekend = pIsBekend;
        }
    }
}
