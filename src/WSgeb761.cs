/*
 * Lays out the geb761 exchange as plain public fields: a shared WSS header, identifying inputs,
 * present-value inputs and a long list of outputs such as amounts, dates, J/N flags and repeating
 * groups in small array types. With no JSON attributes, a JSON serializer uses the C# field names
 * as keys. Amounts with the picture 000000000000000.00 have fifteen integer digits and two
 * decimals, well within the range of decimal.
 */
using System;
using System.Web;

namespace PIVTBSGAPI.Models
{
    public class WSgeb761
    {
        /// <summary>
        /// Holds the WSS header with its error code and message; as a reference field it is null
        /// until assigned.
        /// </summary>
        public WSS WSS;
        public String geb761pivt_fonds;               // I : 05
        /// <summary>
        /// Kept as a string so leading zeros survive: 000012345 stays as written, while an int
        /// would turn it into 12345.
        /// </summary>
        public String geb761pivt_bsn;                 // I : 000012345
        /// <summary>
        /// An int, unlike fonds and bsn, so any leading zeros in this value are dropped.
        /// </summary>
        public int geb761pivt_polis;
        public String geb761pivt_geboortedatum;
        public String geb761pivt_berekeningsdatum;
        public String geb761pivt_scenariodatum;
        public String geb761pivt_type_wo;
        /// <summary>
        /// These values are nullable, so an absent value stays null rather than 0.
        /// </summary>
        public Nullable<decimal> geb761pivt_cw_totaal;
        public Nullable<decimal> geb761pivt_cw_op;
        public Nullable<decimal> geb761pivt_cw_np;
        public Nullable<decimal> geb761pivt_achterb_bpp;
        /// <summary>
        /// One entry per relation number, pairing an amount with that number; null when not filled.
        /// </summary>
        public CW761_vop[] CW761_vop;
        public Nullable<decimal> geb761pivt_cw_dc_beleggingsk;
        public Nullable<decimal> geb761pivt_cw_dc_garantiek;
        public Nullable<decimal> geb761pivt_cw_dc_verzekerdk;
        public String geb761pivt_mogelijk;
        public String geb761pivt_circuit;
        public decimal geb761pivt_dj;
        public String geb761pivt_mutdat;
        /// <summary>
        /// From here the amounts are non-nullable decimals, so an unfilled output reads as 0.
        /// </summary>
        public decimal geb761pivt_opact_opgeb;        // O : 000000000000000.00  
        public decimal geb761pivt_opact_bereik;       // O : 000000000000000.00
        public Geb761_top[] Geb761_top;
        public String geb761pivt_pensdatum_actief;
        public String geb761pivt_kp_datum_npact;      // O : yyyymmdd
        public decimal geb761pivt_npact_voor_kp_opgeb;   // O : 000000000000000.00
        public decimal geb761pivt_npact_na_kp_opgeb;     // O : 000000000000000.00
        public decimal geb761pivt_npact_voor_kp_bereikb; // O : 000000000000000.00
        public decimal geb761pivt_npact_na_kp_bereikb;   // O : 000000000000000.00
        public Geb761_tpp[] Geb761_tpp;
        public decimal geb761pivt_op_plft;            // O : 000000000000000.00
        public decimal geb761pivt_op_scen;            // O : 000000000000000.00
        public String geb761pivt_pensdatum;           // O : yyyymmdd
        public String geb761pivt_kp_datum_np;
        public decimal geb761pivt_np_voor_kp;         // O : 000000000000000.00
        public decimal geb761pivt_np_na_kp;           // O : 000000000000000.00
        public decimal geb761pivt_np_uitruilb;        // O : 000000000000000.00
        public decimal geb761pivt_np_niet_uitruilb;   // O : 000000000000000.00
        public String geb761pivt_np_risicobasis;
        public Geb761_vop[] Geb761_vop;
        public String geb761pivt_op_uitruilbaar;      // O : J,N
        public String geb761pivt_np_uitruilbaar;      // O : J,N
        public int geb761pivt_variatie_mogelijk;      // O : 000
        public String geb761pivt_vervroegen_mogelijk; // O : J,N
        public String geb761pivt_uitstel_mogelijk;    // O : J,N
        public String geb761pivt_soort_regeling;      // O : xxx
        public int geb761pivt_onderst_wzp;            // O : 000
        public String geb761pivt_toelichting_wzp;     // O : xxx
        public String geb761pivt_deeltijd_mogelijk;   // O : J,N
        public String geb761pivt_type_regeling;       // O : DB,DC
        public int geb761pivt_shoppen_mogelijk;       // O : 000 (max 00) 
        public String geb761pivt_np_type;             // O : x (O=On,H=Hh,B=Bp)       
        public String[] geb761pivt_bijsluitertekst;
        public decimal geb761pivt_lop_pens_urm_v;
        public decimal geb761pivt_lop_pens_urm_o;
        public decimal geb761pivt_lop_pens_urm_s;
        public decimal geb761pivt_lop_scen_urm_v;
        public decimal geb761pivt_lop_scen_urm_o;
        public decimal geb761pivt_lop_scen_urm_s;
        public String geb761pivt_beleggingsrisico;    // O : xxx
        public String geb761pivt_beleggingsvorm;      // O : xxx
    }

    public class CW761_vop
    {
        public decimal geb761pivt_cw_vop;     // O : 000000000000000.00
        /// <summary>
        /// The range 00 to 99 is not enforced by the int type; any value is accepted.
        /// </summary>
        public int geb761pivt_rel_nr;         // O : 00 - 99 Relatienummers vanaf 89 t/m 99 zijn voorbehouden voor ex-partners. 
    }

    /// <summary>
    /// One amount with a from and to date string; Geb761_tpp below has only an end date.
    /// </summary>
    public class Geb761_top
    {
        public decimal geb761pivt_top;          // O : 000000000000000.00
        public String geb761pivt_top_datumvanaf;
        public String geb761pivt_top_datumtot;
    }

    public class Geb761_tpp
    {
        public decimal geb761pivt_tpp_bedrag;    // O: 000000000000000.00
        public String geb761pivt_tpp_datumtot;
    }

    public class Geb761_vop
    {
        public decimal geb761pivt_vop_bedrag;         // O : 000000000000000.00
        public int geb761pivt_vop_rel_nr;             // O : 00 - 99 Relatienummers vanaf 89 t/m 99 zijn voorbehouden voor ex-partners.
    }
}
