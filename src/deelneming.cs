/*
 * One participation of a participant with an employer, its period, pension date, status and a
 * reason why value transfer is not possible.
 */
using System.ComponentModel;

namespace PIVTBSGAPI.Models
{
    public class deelneming
    {
        public string deelnemingnummer { get; set; }
        public string werkgever { get; set; }
        [DefaultValue("")]
        public string woNietMogelijk { get; set; }
        public string datumVanaf { get; set; }
        public string laatsteDatumHervattingDeelname { get; set; }
        [DefaultValue("")]
        public string datumTot { get; set; }
        public string reglementairePensioendatum { get; set; }
        public string status { get; set; }
        /// <summary>
        /// laatsteDatumHervattingDeelname has no parameter of its own and always gets the start
        /// date pDatumVanaf. Null arguments stay null; the DefaultValue attributes on
        /// woNietMogelijk and datumTot do not replace them.
        /// </summary>
        public deelneming(string pDeelnemingnummer
            , string pWerkgever
            , string pWoNietMogelijk
            , string pDatumVanaf
            , string pDatumTot
            , string pPensdat
            , string pStatus
            )
        {
            deelnemingnummer = pDeelnemingnummer;
            werkgever = pWerkgever;
            woNietMogelijk = pWoNietMogelijk;
            datumVanaf = pDatumVanaf;
            laatsteDatumHervattingDeelname = pDatumVanaf;
            datumTot = pDatumTot;
            reglementairePensioendatum = pPensdat;
            status = pStatus;
        }
    }
}
