namespace PIVTBSGAPI.Models
{
    /// <summary>
    /// Equalised old-age pension for an ex-partner, defined-contribution variant with the same
    /// value components as OP_DC_CW.
    /// </summary>
    public class VOP_DC_CW
    {
        public decimal? aanspraak { get; set; }
        public decimal? contanteWaardeBeleggingsKapitaal { get; set; }
        public decimal? contanteWaardeGarantieKapitaal { get; set; }
        public decimal? contanteWaardeVerzekerdeAanspraken { get; set; }
        public decimal? contanteWaardeSom { get; set; }
        public exPartner exPartner { get; set; }
    }
}
