/*
 * One participation period with a type, start and end date, years and part-time factor.
 */
namespace PIVTBSGAPI.Models
{
    public class deelnamePeriode
    {
    public string type { get; set; }
    public string datumVanaf { get; set; }
    public string datumTot { get; set; }
    public decimal deelnemingsjaren { get; set; }
    public decimal deeltijdfactor { get; set; }
}
}
