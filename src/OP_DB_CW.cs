/*
 * DB old-age pension part of a present-value answer. All amounts are nullable, with a list of
 * TOP_CW entries and an array of LopPensioenleeftijdDetails.
 */
namespace PIVTBSGAPI.Models
{
    public class OP_DB_CW
    {
        public decimal? lopPensioenleeftijd { get; set; }
        public decimal? lopScenariodatum { get; set; }
        public string pensioendatum { get; set; }
        public System.Collections.Generic.List<TOP_CW> tijdelijkeOuderdomspensioenen { get; set; }
        public decimal? contanteWaarde { get; set; }
        public LopPensioenleeftijdDetails[] lopPensioenleeftijdDetails { get; set; }        
    }
}
