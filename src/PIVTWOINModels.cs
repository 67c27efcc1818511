/*
 * Defines JSON data shapes and builds an OfferteDC object from a WSgeb761 record. The OfferteDC
 * constructor reads the flat geb761pivt_ fields of that record and sends date fields through
 * FormatDatum.PivtDatum. It turns one-letter and three-letter codes into the text values the JSON
 * carries, then fills nested AansprakenInkoopDC, OP_DC_Offerte, NP_Offerte and
 * deelnemingParameters objects. Apart from the constructors of OfferteDC and offerteNietMogelijk,
 * every class here only holds data. OfferteDC opts in to serialization, while the nested classes
 * have no such attribute, so Newtonsoft writes all their public properties and fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web;
using Newtonsoft.Json;

namespace PIVTBSGAPI.Models
{
    /// <summary>
    /// With opt-in serialization only the six JsonProperty-marked properties below reach the JSON;
    /// the constructor's local lists never do.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class OfferteDC
    {
        [JsonProperty("burgerservicenummer")]
        public string burgerservicenummer { get; set; }

        [JsonProperty("gehanteerdCircuit")]
        public string gehanteerdCircuit { get; set; }

        [JsonProperty("basisgegevensBijgewerktTot")]
        public string basisgegevensBijgewerktTot { get; set; }

        [JsonProperty("aansprakenUitWaardeoverdracht")]
        public AansprakenInkoopDC aansprakenUitWaardeoverdracht { get; set; }

        [JsonProperty("parameters")]
        public deelnemingParameters parameters { get; set; }

        [JsonProperty("bijsluiterTekstcodes")]
        public string[] bijsluiterTekstcodes { get; set; }

        /// <summary>
        /// Builds the whole object in one pass from pWings. pWings must not be null, and its
        /// geb761pivt_bijsluitertekst array must hold at least four entries, or the constructor
        /// throws. Where a code matches no case, the target property stays null rather than causing
        /// an error.
        /// </summary>
        public OfferteDC(WSgeb761 pWings)
        {
            burgerservicenummer = pWings.geb761pivt_bsn;
            List<VOP_DC_Offerte> vop = new List<VOP_DC_Offerte>();
            List<string> bijsluitertekstcodes;

            #region: Gehanteerd circuit
            // Only the five codes S, W, M, P and V are mapped. Any other value, including null or
            // a lowercase letter, leaves gehanteerdCircuit null.
            switch (pWings.geb761pivt_circuit)
            {
                case "S":
                    gehanteerdCircuit = "SDS";
                    break;
                case "W":
                    gehanteerdCircuit = "Wettelijk";
                    break;
                case "M":
                    gehanteerdCircuit = "Marktrente";
                    break;
                case "P":
                    gehanteerdCircuit = "VierProcent";
                    break;
                case "V":
                    gehanteerdCircuit = "Vrijwillig";
                    break;
            }
            #endregion

            #region: Basisgegevens bijgewerkt tot
            // The raw mutation date is converted by FormatDatum.PivtDatum, the same helper used
            // for every date property in this constructor.
            basisgegevensBijgewerktTot = PIVTBSGAPI.Proces.FormatDatum.PivtDatum(pWings.geb761pivt_mutdat);
            #endregion

            #region: Aanspraken uit waardeoverdracht
            aansprakenUitWaardeoverdracht = new AansprakenInkoopDC();

            #region: OP in DC
            // The six Urm scenario fields are set to the constant 0 rather than taken from pWings,
            // so every OfferteDC built here carries zero for all of them.
            aansprakenUitWaardeoverdracht.ouderdomspensioenDC = new OP_DC_Offerte();
            aansprakenUitWaardeoverdracht.ouderdomspensioenDC.lopPensioenLeeftijdUrmVerwacht = 0;
            aansprakenUitWaardeoverdracht.ouderdomspensioenDC.lopPensioenLeeftijdUrmOptimistisch = 0;
            aansprakenUitWaardeoverdracht.ouderdomspensioenDC.lopPensioenLeeftijdUrmPessimistisch = 0;
            aansprakenUitWaardeoverdracht.ouderdomspensioenDC.lopScenariodatumUrmVerwacht = 0;
            aansprakenUitWaardeoverdracht.ouderdomspensioenDC.lopScenariodatumUrmOptimistisch = 0;
            aansprakenUitWaardeoverdracht.ouderdomspensioenDC.lopScenariodatumUrmPessimistisch = 0;
            aansprakenUitWaardeoverdracht.ouderdomspensioenDC.pensioendatum = PIVTBSGAPI.Proces.FormatDatum.PivtDatum(pWings.geb761pivt_pensdatum);
            // Copied straight from pWings, with no conversion, into the nullable decimal.
            aansprakenUitWaardeoverdracht.ouderdomspensioenDC.inTeKopenDienstjaren = pWings.geb761pivt_dj;
            aansprakenUitWaardeoverdracht.ouderdomspensioenDC.beleggingsvorm = pWings.geb761pivt_beleggingsvorm;

            #region:Beleggingsrisico
            // Five three-letter codes map to the labels below. An unknown, lowercase or null code
            // leaves beleggingsrisico null.
            switch (pWings.geb761pivt_beleggingsrisico)
            {
                case "ZDE":
                    aansprakenUitWaardeoverdracht.ouderdomspensioenDC.beleggingsrisico = "ZeerDefensief";
                    break;
                case "DEF":
                    aansprakenUitWaardeoverdracht.ouderdomspensioenDC.beleggingsrisico = "Defensief";
                    break;
                case "NEU":
                    aansprakenUitWaardeoverdracht.ouderdomspensioenDC.beleggingsrisico = "Neutraal";
                    break;
                case "OFF":
                    aansprakenUitWaardeoverdracht.ouderdomspensioenDC.beleggingsrisico = "Offensief";
                    break;
                case "ZOF":
                    aansprakenUitWaardeoverdracht.ouderdomspensioenDC.beleggingsrisico = "ZeerOffensief";
                    break;
            }
            #endregion

            aansprakenUitWaardeoverdracht.ouderdomspensioenDC.beleggingsinformatie = "vullen";

            #endregion

            #region: Partnerpensioen

            // Both dates pass through PivtDatum, while the four amounts are copied from pWings
            // unchanged.
            aansprakenUitWaardeoverdracht.partnerpensioen = new NP_Offerte();
            aansprakenUitWaardeoverdracht.partnerpensioen.kantelpuntdatum = PIVTBSGAPI.Proces.FormatDatum.PivtDatum(pWings.geb761pivt_kp_datum_np);
            aansprakenUitWaardeoverdracht.partnerpensioen.lppVoorKantelpunt = pWings.geb761pivt_np_voor_kp;
            aansprakenUitWaardeoverdracht.partnerpensioen.lppNaKantelpunt = pWings.geb761pivt_np_na_kp;
            aansprakenUitWaardeoverdracht.partnerpensioen.partnerpensioenMetUitruil = pWings.geb761pivt_np_uitruilb;
            aansprakenUitWaardeoverdracht.partnerpensioen.partnerpensioenZonderUitruil = pWings.geb761pivt_np_niet_uitruilb;
            // Only the exact string J gives true. N, a lowercase j, null or any other value gives
            // false, so this flag is always filled.
            if (pWings.geb761pivt_np_risicobasis == "J")
            {
                aansprakenUitWaardeoverdracht.partnerpensioen.partnerpensioenOpRisicobasis = true;
            }
            else
            {
                aansprakenUitWaardeoverdracht.partnerpensioen.partnerpensioenOpRisicobasis = false;
            }
            #endregion

            // vop is created empty and nothing adds to it, so this is a zero-length array, which
            // serializes as [] rather than null.
            aansprakenUitWaardeoverdracht.verevendeOuderdomspensioenenDC = vop.ToArray();
            #endregion

            #region: Parameters
            // Every property of deelnemingParameters is assigned below, although some switch
            // outcomes leave a property null.
            parameters = new deelnemingParameters();
            
            #region:Is ouderdomspensioen uitruilbaar?
            // This switch and the four J/N switches below share one rule: J gives Ja, N gives Nee,
            // and every other value, including null, blank or lowercase, gives Gedeeltelijk. The
            // resulting strings are therefore never null.
            switch (pWings.geb761pivt_op_uitruilbaar)
            {
                case "J":
                    parameters.isOuderdomspensioenUitruilbaar = "Ja";
                    break;
                case "N":
                    parameters.isOuderdomspensioenUitruilbaar = "Nee";
                    break;
                default:
                    parameters.isOuderdomspensioenUitruilbaar = "Gedeeltelijk";
                    break;
            }
            #endregion

            #region:Is partnerpensioen uitruilbaar?
            // Same J/N/other rule as for the ouderdomspensioen switch.
            switch (pWings.geb761pivt_np_uitruilbaar)
            {
                case "J":
                    parameters.isPartnerpensioenUitruilbaar = "Ja";
                    break;
                case "N":
                    parameters.isPartnerpensioenUitruilbaar = "Nee";
                    break;
                default:
                    parameters.isPartnerpensioenUitruilbaar = "Gedeeltelijk";
                    break;
            }
            #endregion

            #region:Is varieren in hoogte mogelijk?
            // Only a value of exactly 1 gives true; 0, 2 or any other value gives false. The bool?
            // therefore never stays null here.
            if (pWings.geb761pivt_variatie_mogelijk == 1)
            {
                parameters.isVarierenInHoogteMogelijk = true;
            }
            else
            {
                parameters.isVarierenInHoogteMogelijk = false;
            }
            #endregion

            #region:Is vervroegen toegestaan?
            switch (pWings.geb761pivt_vervroegen_mogelijk)
            {
                case "J":
                    parameters.isVervroegenToegestaan = "Ja";
                    break;
                case "N":
                    parameters.isVervroegenToegestaan = "Nee";
                    break;
                default:
                    parameters.isVervroegenToegestaan = "Gedeeltelijk";
                    break;
            }
            #endregion

            #region:Is uitstellen toegestaan?
            switch (pWings.geb761pivt_uitstel_mogelijk)
            {
                case "J":
                    parameters.isUitstellenToegestaan = "Ja";
                    break;
                case "N":
                    parameters.isUitstellenToegestaan = "Nee";
                    break;
                default:
                    parameters.isUitstellenToegestaan = "Gedeeltelijk";
                    break;
            }
            #endregion

            #region:Soort pensioenregeling
            // Only E selects Eindloonregeling; any other code falls through to Middelloonregeling,
            // so E gives Eindloonregeling while M or null both give Middelloonregeling.
            if (pWings.geb761pivt_soort_regeling == "E")
            {
                parameters.soortPensioenregeling = "Eindloonregeling";
            }
            else
            {
                parameters.soortPensioenregeling = "Middelloonregeling";
            }
            #endregion

            #region: Ondersteunt wezenpensioen
            // Same test on exactly 1 as for the variation flag, so ondersteuntWezenpensioen is
            // always true or false.
            if (pWings.geb761pivt_onderst_wzp == 1)
            {
                parameters.ondersteuntWezenpensioen = true;
            }
            else
            {
                parameters.ondersteuntWezenpensioen = false;
            }
            #endregion

            #region:Toelichting dekking wezenpensioen
            // Passed through unchanged, so a null or blank source stays null or blank in the JSON.
            parameters.toelichtingDekkingWezenpensioen = pWings.geb761pivt_toelichting_wzp;
            #endregion

            #region:Is deeltijdpensioen mogelijk?
            switch (pWings.geb761pivt_deeltijd_mogelijk)
            {
                case "J":
                    parameters.isDeeltijdpensioneringToegestaan = "Ja";
                    break;
                case "N":
                    parameters.isDeeltijdpensioneringToegestaan = "Nee";
                    break;
                default:
                    parameters.isDeeltijdpensioneringToegestaan = "Gedeeltelijk";
                    break;
            }
            #endregion

            #region:Type pensioenregeling
            // Only U, P and K are mapped. Any other code leaves typePensioenregeling null, unlike
            // the J/N switches, which always fill a value.
            switch (pWings.geb761pivt_type_regeling)
            {
                case "U":
                    parameters.typePensioenregeling = "Uitkeringsovereenkomst";
                    break;
                case "P":
                    parameters.typePensioenregeling = "Premieovereenkomst";
                    break;
                case "K":
                    parameters.typePensioenregeling = "Kapitaalovereenkomst";
                    break;
            }
            #endregion

            #region:Is shoprecht mogelijk
            // Again only exactly 1 gives true, so isShoprechtMogelijk always ends up true or
            // false.
            if (pWings.geb761pivt_shoppen_mogelijk == 1)
            {
                parameters.isShoprechtMogelijk = true;
            }
            else
            {
                parameters.isShoprechtMogelijk = false;
            }
            #endregion

            #region:Type partnerpensioen
            // Only O and R are mapped; any other value leaves typePartnerpensioen null.
            switch (pWings.geb761pivt_np_type)
            {
                case "O":
                    parameters.typePartnerpensioen = "OpbouwBasis";
                    break;
                case "R":
                    parameters.typePartnerpensioen = "RisicoBasis";
                    break;
            }
            #endregion
            #endregion

            #region: Bijsluitertekstcodes
            bijsluitertekstcodes = new List<string>();
            // Reads exactly indices 0 to 3, so the source array needs at least four elements.
            // Null, empty and whitespace-only entries are dropped and the rest keep their order,
            // so {"A", "", " ", "B"} gives ["A", "B"].
            for (int i = 0; i < 4; i++)
            {
                if (!String.IsNullOrWhiteSpace(pWings.geb761pivt_bijsluitertekst[i]))
                {
                    bijsluitertekstcodes.Add(pWings.geb761pivt_bijsluitertekst[i]);
                }
            }
            // The array holds between zero and four codes and is never null.
            bijsluiterTekstcodes = bijsluitertekstcodes.ToArray();
            #endregion
        }
    }

    /// <summary>
    /// From here on the classes carry no opt-in attribute, so every public member is written. Where
    /// JsonProperty appears, it only fixes the JSON name.
    /// </summary>
    public class AansprakenActief
    {
        [JsonProperty("ouderdomspensioen")]
        public OP_Actief ouderdomspensioen { get; set; }

        [JsonProperty("partnerpensioen")]
        public NP_Actief partnerpensioen { get; set; }
    }
    /// <summary>
    /// The nullable amounts let a missing JSON value stay null instead of reading as 0.
    /// </summary>
    public class OP_Actief
    {
        [JsonProperty("lopPensioenleeftijdOpgebouwd")]
        public decimal? lopPensioenleeftijdOpgebouwd { get; set; }

        [JsonProperty("lopPensioenleeftijdTeBereiken")]
        public decimal? lopPensioenleeftijdTeBereiken { get; set; }

        [JsonProperty("tijdelijkeOuderdomspensioenen")]
        public List<Top_Actief> tijdelijkeOuderdomspensioenen { get; set; }

        [JsonProperty("pensioendatum")]
        public string pensioendatum { get; set; }
    }
    /// <summary>
    /// Without attributes, the JSON names follow the property names exactly.
    /// </summary>
    public class Top_Actief
    {
        public decimal? bedrag { get; set; }
        public string datumVanaf { get; set; }
        public string datumTot { get; set; }
    }
    public class NP_Actief
    {
        public decimal? lppVoorKantelpuntOpgebouwd { get; set; }
        public decimal? lppNaKantelpuntOpgebouwd { get; set; }
        public string kantelpuntdatum { get; set; }
        public decimal? lppVoorKantelpuntTeBereiken { get; set; }
        public decimal? lppNaKantelpuntTeBereiken { get; set; }
        public List<TPP_actief> tijdelijkePartnerpensioenen { get; set; }
    }
    public class TPP_actief
    {
        public decimal? bedrag { get; set; }
        public string datumTot { get; set; }
    }
    /// <summary>
    /// Same shape as AansprakenInkoopDC, with OP_Offerte and VOP_Offerte in place of the DC types;
    /// both classes share NP_Offerte for the partner part.
    /// </summary>
    public class AansprakenInkoop
    {
        [JsonProperty("ouderdomspensioenDB")]
        public OP_Offerte ouderdomspensioenDB { get; set; }

        [JsonProperty("partnerpensioen")]
        public NP_Offerte partnerpensioen { get; set; }

        [JsonProperty("verevendeOuderdomspensioenenDB")]
        public VOP_Offerte[] verevendeOuderdomspensioenenDB { get; set; }

    }
    public class OP_Offerte
    {
        [JsonProperty("lopPensioenleeftijd")]
        public decimal? lopPensioenleeftijd { get; set; }

        [JsonProperty("lopScenariodatum")]
        public decimal? lopScenariodatum { get; set; }

        [JsonProperty("pensioendatum")]
        public string pensioendatum { get; set; }

        [JsonProperty("inTeKopenDienstjaren")]
        public decimal? inTeKopenDienstjaren { get; set; }
    }
    /// <summary>
    /// The OfferteDC constructor fills all three members of this class.
    /// </summary>
    public class AansprakenInkoopDC
    {
        [JsonProperty("ouderdomspensioenDC")]
        public OP_DC_Offerte ouderdomspensioenDC { get; set; }

        [JsonProperty("partnerpensioen")]
        public NP_Offerte partnerpensioen { get; set; }

        [JsonProperty("verevendeOuderdomspensioenenDC")]
        public VOP_DC_Offerte[] verevendeOuderdomspensioenenDC { get; set; }
    }
    /// <summary>
    /// OfferteDC assigns every property here; beleggingsrisico can still end up null when its code
    /// is unknown.
    /// </summary>
    public class OP_DC_Offerte
    {
        [JsonProperty("pensioendatum")]
        public string pensioendatum { get; set; }

        [JsonProperty("beleggingsvorm")]
        public string beleggingsvorm { get; set; }

        [JsonProperty("beleggingsrisico")]
        public string beleggingsrisico { get; set; }

        [JsonProperty("beleggingsinformatie")]
        public string beleggingsinformatie { get; set; }

        [JsonProperty("lopPensioenLeeftijdUrmVerwacht")]
        public decimal? lopPensioenLeeftijdUrmVerwacht { get; set; }

        [JsonProperty("lopPensioenLeeftijdUrmOptimistisch")]
        public decimal? lopPensioenLeeftijdUrmOptimistisch { get; set; }

        [JsonProperty("lopPensioenLeeftijdUrmPessimistisch")]
        public decimal? lopPensioenLeeftijdUrmPessimistisch { get; set; }

        [JsonProperty("lopScenariodatumUrmVerwacht")]
        public decimal? lopScenariodatumUrmVerwacht { get; set; }

        [JsonProperty("lopScenariodatumUrmOptimistisch")]
        public decimal? lopScenariodatumUrmOptimistisch { get; set; }

        [JsonProperty("lopScenariodatumUrmPessimistisch")]
        public decimal? lopScenariodatumUrmPessimistisch { get; set; }

        [JsonProperty("inTeKopenDienstjaren")]
        public decimal? inTeKopenDienstjaren { get; set; }
    }
    public class NP_Offerte
    {
        [JsonProperty("kantelpuntdatum")]
        public string kantelpuntdatum { get; set; }

        [JsonProperty("lppVoorKantelpunt")]
        public decimal? lppVoorKantelpunt { get; set; }

        [JsonProperty("lppNaKantelpunt")]
        public decimal? lppNaKantelpunt { get; set; }

        [JsonProperty("partnerpensioenMetUitruil")]
        public decimal? partnerpensioenMetUitruil { get; set; }

        [JsonProperty("partnerpensioenZonderUitruil")]
        public decimal? partnerpensioenZonderUitruil { get; set; }

        /// <summary>
        /// The property is a non-nullable bool, so deserializing a missing value leaves false.
        /// </summary>
        [JsonProperty("partnerpensioenOpRisicobasis")]
        [DefaultValue(null)]
        public bool partnerpensioenOpRisicobasis { get; set; }

    }
    /// <summary>
    /// These are public fields rather than properties, and Newtonsoft still serializes them under
    /// their own names.
    /// </summary>
    public class VOP_Offerte
    {
        public decimal? aanspraak;
        public int? relatienummer;
    }
    /// <summary>
    /// Public fields, as in VOP_Offerte, with kapitaal in place of aanspraak.
    /// </summary>
    public class VOP_DC_Offerte
    {
        public decimal? kapitaal;
        public int? relatienummer;
    }
    /// <summary>
    /// Pairs a woNietMogelijk text with a burgerservicenummer; the constructor sets both together
    /// from its two arguments.
    /// </summary>
    public class offerteNietMogelijk
    {
        public string woNietMogelijk { get; set; }
        public string burgerservicenummer { get; set; }

        public offerteNietMogelijk(string pWoNietMogelijk, string pBSN)
        {
            woNietMogelijk = pWoNietMogelijk;
            burgerservicenummer = pBSN;
        }
    }

    /// <summary>
    /// Answers that allow three states are strings (Ja, Nee, Gedeeltelijk), while plain yes/no
    /// answers are bool?. OfferteDC sets the three bool? flags to true or false.
    /// </summary>
    public class deelnemingParameters
    {
        public string isOuderdomspensioenUitruilbaar { get; set; }
        public string isPartnerpensioenUitruilbaar { get; set; }
        [DefaultValue(null)]
        public bool? isVarierenInHoogteMogelijk { get; set; }
        public string isVervroegenToegestaan { get; set; }
        public string isUitstellenToegestaan { get; set; }
        public string soortPensioenregeling { get; set; }
        [DefaultValue(null)]
        public bool? ondersteuntWezenpensioen { get; set; }
        public string toelichtingDekkingWezenpensioen { get; set; }
        public string isDeeltijdpensioneringToegestaan { get; set; }
        public string typePensioenregeling { get; set; }
        [DefaultValue(null)]
        public bool? isShoprechtMogelijk { get; set; }
        public string typePartnerpensioen { get; set; }
    }
    /// <summary>
    /// Flat record in which Overdrachtswaarde and InkoopDienstjaren are non-nullable and read as 0
    /// when unset, while the dates and the InkoopOP and InkoopPP amounts stay null when unset.
    /// </summary>
    public class PIVTWOIN
    {
        public string WaardeoverdrachtId_PIVT { get; set; }
        public DateTime? Berekeningsdatum { get; set; }
        public string UitgaandFondsCode { get; set; }
        public string UitgaandFondsNaam { get; set; }
        public string UitgaandFondsDeelnemingnr { get; set; }
        public string Oude_Werkgever { get; set; }
        public decimal Overdrachtswaarde { get; set; }
        public string typeWaardeoverdracht { get; set; }
        public decimal? InkoopOP { get; set; }
        public decimal? InkoopPP { get; set; }
        public decimal InkoopDienstjaren { get; set; }
        /// <summary>
        /// Holds one PIVTReqPerioden entry per period.
        /// </summary>
        public PIVTReqPerioden[] PIVTWOINPerioden { get; set; } 
        public DateTime? Akkoorddatum { get; set; }
        public string BSNAkkoordDeelnemer { get; set; }
        public string BSNAkkoordPartner { get; set; }
        public string PDF { get; set; }                                                   // base64Binary
        public string JSON { get; set; }
        public int JsonVersie { get; set; }
        public string CorrelationId { get; set; }            
    }

    /// <summary>
    /// Each JSON name is spelled out and matches its property name exactly, including the leading
    /// capital.
    /// </summary>
    public class PIVTReqPerioden
    {
        [JsonProperty(PropertyName = "Type")]
        public string Type { get; set; }

        [JsonProperty(PropertyName = "DatumVanaf")]
        public string DatumVanaf { get; set; }

        [JsonProperty(PropertyName = "DatumTot")]
        public string DatumTot { get; set; }

        [JsonProperty(PropertyName = "Deelnemingsjaren")]
        public decimal Deelnemingsjaren { get; set; }

        [JsonProperty(PropertyName = "Deeltijdfactor")]
        public decimal Deeltijdfactor { get; set; }
    }

    /// <summary>
    /// Keeps the request date as a string, unlike the DateTime? dates in PIVTWOIN and PIVTWOUIT.
    /// </summary>
    public class PIVTWONM
    {
        public string WaardeoverdrachtId { get; set; }
        public string Aanvraagdatum { get; set; }
        public string UitgaandFondsCode { get; set; }
        public string UitgaandFondsNaam { get; set; }
        public string UitgaandFondsDeelnemingnr { get; set; }
        public string JSON { get; set; }
        public int JsonVersie { get; set; }
        public string CorrelationId { get; set; }
    }

    /// <summary>
    /// Same layout as PIVTWOIN, but with OntvangendFonds* fields and the payment fields Banknummer,
    /// Tenaamstelling and Betaalomschrijving in place of the UitgaandFonds* and Inkoop* fields.
    /// </summary>
    public class PIVTWOUIT
    {
        public string WaardeoverdrachtId_PIVT { get; set; }
        public DateTime? Berekeningsdatum { get; set; }
        public string OntvangendFondsCode { get; set; }
        public string OntvangendFondsNaam { get; set; }
        public string OntvangendFondsDeelnemingnr { get; set; }
        public string Banknummer { get; set; }
        public string Tenaamstelling { get; set; }
        public string Betaalomschrijving { get; set; }
        public decimal Overdrachtswaarde { get; set; }
        public DateTime? Akkoorddatum { get; set; }
        public string BSNAkkoordDeelnemer { get; set; }
        public string BSNAkkoordPartner { get; set; }
        public string PDF { get; set; }                                                   // base64Binary
        public string JSON { get; set; }
        public int JsonVersie { get; set; }
        public string CorrelationId { get; set; }
    }
}
