/*
 * DC old-age pension part of a present-value answer. It holds a pension date, three capital values
 * and their sum, investment descriptions, and nullable lop values at pension age and at scenario
 * date, plus two detail arrays.
 */
namespace PIVTBSGAPI.Models
{
    public class OP_DC_CW
    {
        public string pensioendatum { get; set; }
        public decimal? contanteWaardeBeleggingsKapitaal { get; set; }
        public decimal? contanteWaardeGarantieKapitaal { get; set; }
        public decimal? contanteWaardeVerzekerdeAanspraken { get; set; }
        public decimal? contanteWaardeSom { get; set; }
        public string beleggingsvorm { get; set; }
        public string beleggingsrisico { get; set; }
        public string beleggingsinformatie { get; set; }
        /// <summary>
        /// Each Urm value comes in three variants, Verwacht, Optimistisch and Pessimistisch, filled
        /// in by contanteWaardeDC from separate source fields.
        /// </summary>
        public decimal? lopPensioenLeeftijdUrmVerwacht { get; set; }
        public decimal? lopPensioenLeeftijdUrmOptimistisch { get; set; }
        public decimal? lopPensioenLeeftijdUrmPessimistisch { get; set; }
        public decimal? lopScenariodatumUrmVerwacht { get; set; }
        public decimal? lopScenariodatumUrmOptimistisch { get; set; }
        public decimal? lopScenariodatumUrmPessimistisch { get; set; }
        public LopPensioenleeftijdDetails[] lopPensioenleeftijdDetails { get; set; }
        public LopVerzekerdOuderdomspensioen[] lopVerzekerdOuderdomspensioen { get; set; }      
    }
}
