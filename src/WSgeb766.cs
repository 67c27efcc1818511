/*
 * Defines the geb766 exchange in JSON form: a WSS header, identifying inputs, an overdrachtswaarde
 * and outputs with amounts, J/N flags, three DC capitals, six urm decimals and repeating groups
 * for dated amounts, participation periods and per-person ex_ details. Opt-in serialization with a
 * JsonProperty on every field means each field is read and written, mostly under its own name.
 * Unlike WSgeb761, the present-value fields are plain decimals, so a missing value reads as 0
 * instead of null.
 */
using System;
using System.Web;
using Newtonsoft.Json;

namespace PIVTBSGAPI.Models
{
    /// <summary>
    /// Opt-in alone would hide every field; the JsonProperty on each line is what puts it on the
    /// wire, so a new field needs one too.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class WSgeb766
    {
        /// <summary>
        /// A reference field: if the JSON has no WSS key it stays null, so check it before reading
        /// its error.
        /// </summary>
        [JsonProperty(PropertyName = "WSS")]
        public WSS WSS;
        /// <summary>
        /// Strings keep leading zeros such as those in 05; geb766pivt_polis below is an Int32 and
        /// would drop them.
        /// </summary>
        [JsonProperty(PropertyName = "geb766pivt_fonds")]
        public String geb766pivt_fonds;                 // I : 05
        [JsonProperty(PropertyName = "geb766pivt_bsn")]
        public String geb766pivt_bsn;                   // I : 000012345
        [JsonProperty(PropertyName = "geb766pivt_polis")]
        public Int32 geb766pivt_polis;
        [JsonProperty(PropertyName = "geb766pivt_geboortedatum")]
        public String geb766pivt_geboortedatum;
        [JsonProperty(PropertyName = "geb766pivt_berekeningsdatum")]
        public String geb766pivt_berekeningsdatum;
        [JsonProperty(PropertyName = "geb766pivt_scenariodatum")]
        public String geb766pivt_scenariodatum;
        [JsonProperty(PropertyName = "geb766pivt_soortwo")]
        public String geb766pivt_soortwo;
        [JsonProperty(PropertyName = "geb766pivt_mogelijk")]
        public String geb766pivt_mogelijk;
        /// <summary>
        /// Non-nullable: an absent key leaves 0, indistinguishable from a real zero amount.
        /// </summary>
        [JsonProperty(PropertyName = "geb766pivt_overdrachtswaarde")]
        public decimal geb766pivt_overdrachtswaarde;
        [JsonProperty(PropertyName = "geb766pivt_type_wo")]
        public String geb766pivt_type_wo;
        [JsonProperty(PropertyName = "geb766pivt_mutdat")]
        public String geb766pivt_mutdat;
        [JsonProperty(PropertyName = "geb766pivt_op_plft")]
        public decimal geb766pivt_op_plft;            // O : 000000000000000.00
        [JsonProperty(PropertyName = "geb766pivt_op_scen")]
        public decimal geb766pivt_op_scen;            // O : 000000000000000.00
        /// <summary>
        /// Dates are strings and nothing here checks the yyyymmdd picture, so any text is accepted.
        /// </summary>
        [JsonProperty(PropertyName = "geb766pivt_pensdatum")]
        public String geb766pivt_pensdatum;           // O : yyyymmdd
        /// <summary>
        /// Arrays stay null when their key is missing, not empty; the same holds for the other
        /// repeating groups.
        /// </summary>
        [JsonProperty(PropertyName = "Geb766_top")]
        public Geb766_top[] Geb766_top;
        /// <summary>
        /// A plain decimal where the matching field in WSgeb761 is nullable; here a missing value
        /// is 0, not null.
        /// </summary>
        [JsonProperty(PropertyName = "geb766pivt_cw_op")]
        public decimal geb766pivt_cw_op;     // O : 000000000000000.00
        [JsonProperty(PropertyName = "geb766pivt_kp_datum_np")]
        public String geb766pivt_kp_datum_np;         // O : yyyymmdd
        [JsonProperty(PropertyName = "geb766pivt_np_voor_kp")]
        public decimal geb766pivt_np_voor_kp;         // O : 000000000000000.00
        [JsonProperty(PropertyName = "geb766pivt_np_na_kp")]
        public decimal geb766pivt_np_na_kp;           // O : 000000000000000.00
        [JsonProperty(PropertyName = "Geb766_tpp")]
        public Geb766_tpp[] Geb766_tpp;
        [JsonProperty(PropertyName = "geb766pivt_som_bpp")]
        public decimal geb766pivt_som_bpp;
        [JsonProperty(PropertyName = "geb766pivt_np_uitruilb")]
        public decimal geb766pivt_np_uitruilb;        // O : 000000000000000.00
        [JsonProperty(PropertyName = "geb766pivt_np_niet_uitruilb")]
        public decimal geb766pivt_np_niet_uitruilb;   // O : 000000000000000.00
        [JsonProperty(PropertyName = "geb766pivt_cw_np")]
        public decimal geb766pivt_cw_np;      // O : 000000000000000.00
        [JsonProperty(PropertyName = "Geb766_vop")]
        public Geb766_vop[] Geb766_vop;
        [JsonProperty(PropertyName = "geb766pivt_op_uitruilbaar")]
        public String geb766pivt_op_uitruilbaar;      // O : J,N
        [JsonProperty(PropertyName = "geb766pivt_np_uitruilbaar")]
        public String geb766pivt_np_uitruilbaar;      // O : J,N
        /// <summary>
        /// Ints drop leading zeros, so the picture 000 with value 007 reads back as 7.
        /// </summary>
        [JsonProperty(PropertyName = "geb766pivt_variatie_mogelijk")]
        public int geb766pivt_variatie_mogelijk;      // O : 000
        [JsonProperty(PropertyName = "geb766pivt_vervroegen_mogelijk")]
        public String geb766pivt_vervroegen_mogelijk; // O : J,N
        [JsonProperty(PropertyName = "geb766pivt_uitstel_mogelijk")]
        public String geb766pivt_uitstel_mogelijk;    // O : J,N
        [JsonProperty(PropertyName = "geb766pivt_soort_regeling")]
        public String geb766pivt_soort_regeling;      // O : xxx
        [JsonProperty(PropertyName = "geb766pivt_onderst_wzp")]
        public int geb766pivt_onderst_wzp;            // O : 000
        [JsonProperty(PropertyName = "geb766pivt_toelichting_wzp")]
        public String geb766pivt_toelichting_wzp;     // O : xxx
        [JsonProperty(PropertyName = "geb766pivt_deeltijd_mogelijk")]
        public String geb766pivt_deeltijd_mogelijk;   // O : J,N
        [JsonProperty(PropertyName = "geb766pivt_type_regeling")]
        public String geb766pivt_type_regeling;       // O : DB,DC
        [JsonProperty(PropertyName = "geb766pivt_shoppen_mogelijk")]
        public int geb766pivt_shoppen_mogelijk;       // O : 000 (max 00) 
        [JsonProperty(PropertyName = "geb766pivt_np_type")]
        public string geb766pivt_np_type;             // O : x (O=On,H=Hh,B=Bp)
        /// <summary>
        /// Bound to the key bijsluitertekst without the geb766pivt_ prefix, so the field name and
        /// key differ.
        /// </summary>
        [JsonProperty(PropertyName = "bijsluitertekst")]
        public string[] geb766pivt_bijsluitertekst;
        /// <summary>
        /// The key uses a hyphen, geb766pivt-deelnameperioden, while the field uses an underscore;
        /// the field can be renamed without touching the wire format, but the key cannot.
        /// </summary>
        [JsonProperty(PropertyName = "geb766pivt-deelnameperioden")]
        public Geb766_deelnameperiode[] geb766pivt_deelnameperioden;
        /// <summary>
        /// The three DC capitals are plain decimals, unlike the nullable trio in
        /// OPOfferteRequestDC, so 0 stands in for a missing value.
        /// </summary>
        [JsonProperty(PropertyName = "geb766pivt_beleggingsk")]
        public decimal geb766pivt_beleggingsk;
        [JsonProperty(PropertyName = "geb766pivt_garantiek")]
        public decimal geb766pivt_garantiek;
        [JsonProperty(PropertyName = "geb766pivt_verzekerdk")]
        public decimal geb766pivt_verzekerdk;


        /// <summary>
        /// Six decimals in a v, o, s pattern, first for pens and then for scen; each defaults to 0
        /// when absent.
        /// </summary>
        [JsonProperty(PropertyName = "geb766pivt_lop_pens_urm_v")]
        public decimal geb766pivt_lop_pens_urm_v;
        [JsonProperty(PropertyName = "geb766pivt_lop_pens_urm_o")]
        public decimal geb766pivt_lop_pens_urm_o;
        [JsonProperty(PropertyName = "geb766pivt_lop_pens_urm_s")]
        public decimal geb766pivt_lop_pens_urm_s;
        [JsonProperty(PropertyName = "geb766pivt_lop_scen_urm_v")]
        public decimal geb766pivt_lop_scen_urm_v;
        [JsonProperty(PropertyName = "geb766pivt_lop_scen_urm_o")]
        public decimal geb766pivt_lop_scen_urm_o;
        [JsonProperty(PropertyName = "geb766pivt_lop_scen_urm_s")]
        public decimal geb766pivt_lop_scen_urm_s;
        [JsonProperty(PropertyName = "geb766pivt_beleggingsrisico")]
        public String geb766pivt_beleggingsrisico;    // O : xxx
        [JsonProperty(PropertyName = "geb766pivt_beleggingsvorm")]
        public String geb766pivt_beleggingsvorm;      // O : xxx
    }

    /// <summary>
    /// No JsonObject attribute, so all public fields serialize anyway; the JsonProperty names match
    /// the field names.
    /// </summary>
    public class Geb766_deelnameperiode
    {
        [JsonProperty(PropertyName = "geb766pivt_dlnmrj_type")]
        public string geb766pivt_dlnmrj_type;
        [JsonProperty(PropertyName = "geb766pivt_dlnmrj_vanaf")]
        public string geb766pivt_dlnmrj_vanaf;
        [JsonProperty(PropertyName = "geb766pivt_dlnmrj_tot")]
        public string geb766pivt_dlnmrj_tot;
        /// <summary>
        /// The period length and the pt figure are decimals, so fractional values such as 2.5 fit.
        /// </summary>
        [JsonProperty(PropertyName = "geb766pivt_dlnmrjaren")]
        public decimal geb766pivt_dlnmrjaren;
        [JsonProperty(PropertyName = "geb766pivt_dlnmrj_pt")]
        public decimal geb766pivt_dlnmrj_pt;

    }

    /// <summary>
    /// Same shape as Geb761_top, an amount with from and to date strings, but with JSON keys
    /// attached.
    /// </summary>
    public class Geb766_top
    {
        [JsonProperty(PropertyName = "geb766pivt_top")]
        public decimal geb766pivt_top;          // O : 000000000000000.00
        [JsonProperty(PropertyName = "geb766pivt_top_datumvanaf")]
        public String geb766pivt_top_datumvanaf;
        [JsonProperty(PropertyName = "geb766pivt_top_datumtot")]
        public String geb766pivt_top_datumtot;
    }

    /// <summary>
    /// Same shape as Geb761_tpp: one amount and only an end date.
    /// </summary>
    public class Geb766_tpp
    {
        [JsonProperty(PropertyName = "geb766pivt_tpp_bedrag")]
        public decimal geb766pivt_tpp_bedrag;    // O: 000000000000000.00
        [JsonProperty(PropertyName = "geb766pivt_tpp_datumtot")]
        public String geb766pivt_tpp_datumtot;
    }

    /// <summary>
    /// Differs from Geb761_vop: no relation number, but a second amount and a block of ex_ personal
    /// fields, all strings except the two decimals.
    /// </summary>
    public class Geb766_vop
    {
        [JsonProperty(PropertyName = "geb766pivt_vop_bedrag")]
        public decimal geb766pivt_vop_bedrag;         // O : 000000000000000.00
        [JsonProperty(PropertyName = "geb766pivt_cw_vop")]
        public decimal geb766pivt_cw_vop;         // O : 000000000000000.00
        /// <summary>
        /// A string, so leading zeros of the number are kept.
        /// </summary>
        [JsonProperty(PropertyName = "geb766pivt_ex_bsn")]
        public string geb766pivt_ex_bsn;
        [JsonProperty(PropertyName = "geb766pivt_ex_datumvanaf")]
        public string geb766pivt_ex_datumvanaf;
        [JsonProperty(PropertyName = "geb766pivt_ex_datumtot")]
        public string geb766pivt_ex_datumtot;
        [JsonProperty(PropertyName = "geb766pivt_ex_naam")]
        public string geb766pivt_ex_naam;
        [JsonProperty(PropertyName = "geb766pivt_ex_voorv")]
        public string geb766pivt_ex_voorv;
        [JsonProperty(PropertyName = "geb766pivt_ex_voorl")]
        public string geb766pivt_ex_voorl;
        [JsonProperty(PropertyName = "geb766pivt_ex_geslacht")]
        public string geb766pivt_ex_geslacht;
        [JsonProperty(PropertyName = "geb766pivt_ex_geboortedatum")]
        public string geb766pivt_ex_geboortedatum;
    }
}
