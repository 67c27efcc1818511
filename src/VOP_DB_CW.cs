namespace PIVTBSGAPI.Models
{
    /// <summary>
    /// Equalised old-age pension assigned to an ex-partner, defined-benefit variant.
    /// </summary>
    public class VOP_DB_CW
    {
        public decimal? aanspraak { get; set; }
        public decimal? contanteWaarde { get; set; }
        public exPartner exPartner { get; set; }
    }
}
