/*
 * Pairs a pension date string with a nullable lopPensioenleeftijd value.
 */
namespace PIVTBSGAPI.Models
{
    public class LopPensioenleeftijdDetails
{
    public string pensioendatum { get; set; }
    public decimal? lopPensioenleeftijd { get; set; }
}
}
