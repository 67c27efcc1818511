/*
 * Pairs a pension date string with a nullable lopVerzekerdOuderdomspensioen value.
 */
namespace PIVTBSGAPI.Models
{
    public class LopVerzekerdOuderdomspensioen
{
    public string pensioendatum { get; set; }
    public decimal? lopVerzekerdOuderdomspensioen { get; set; }
}
}
