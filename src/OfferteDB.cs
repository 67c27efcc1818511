/*
 * Builds a DB transfer quote from a WSgeb761 record. The constructor copies the citizen service
 * number and turns one-letter codes into the full words used in JSON. It runs dates through
 * FormatDatum.PivtDatum and fills a nested AansprakenInkoop and deelnemingParameters. Opt-in
 * serialization means only the six attributed properties are written.
 */
using Newtonsoft.Json;
using PIVTBSGAPI.Proces;

namespace PIVTBSGAPI.Models
{
    [JsonObject(MemberSerialization.OptIn)]
    public class OfferteDB
    {
        [JsonProperty("burgerservicenummer")]
        public string burgerservicenummer { get; set; }

        [JsonProperty("gehanteerdCircuit")]
        public string gehanteerdCircuit { get; set; } //"SDS" / "Wettelijk" / "Marktrente" / "VierProcent" / "Vrijwillig";

        [JsonProperty("basisgegevensBijgewerktTot")]
        public string basisgegevensBijgewerktTot { get; set; }

        [JsonProperty("aansprakenUitWaardeoverdracht")]
        public AansprakenInkoop
            aansprakenUitWaardeoverdracht { get; set; }

        [JsonProperty("parameters")]
        public deelnemingParameters parameters { get; set; }

        [JsonProperty("bijsluiterTekstcodes")]
        public string[] bijsluiterTekstcodes { get; set; }

        /// <summary>
        /// All work happens here; the object has no other constructor, so a WSgeb761 record is
        /// required.
        /// </summary>
        public OfferteDB(WSgeb761 pWings)
        {
            burgerservicenummer = pWings.geb761pivt_bsn;
            // There is no default branch, so a code other than S, W, M, P or V (null included)
            // leaves gehanteerdCircuit unassigned.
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

            // Every date in the quote passes through FormatDatum.PivtDatum, so its output decides
            // the date text in the JSON.
            basisgegevensBijgewerktTot = FormatDatum.PivtDatum(pWings.geb761pivt_mutdat);
            // Only the DB old-age pension and the partner pension sub-objects are created here;
            // other members of AansprakenInkoop are not assigned here apart from the settled
            // pensions below.
            aansprakenUitWaardeoverdracht = new Models.AansprakenInkoop();
            aansprakenUitWaardeoverdracht.ouderdomspensioenDB = new Models.OP_Offerte();
            aansprakenUitWaardeoverdracht.ouderdomspensioenDB.lopPensioenleeftijd = pWings.geb761pivt_op_plft;
            aansprakenUitWaardeoverdracht.ouderdomspensioenDB.lopScenariodatum = pWings.geb761pivt_op_scen;
            aansprakenUitWaardeoverdracht.ouderdomspensioenDB.pensioendatum = FormatDatum.PivtDatum(pWings.geb761pivt_pensdatum);
            aansprakenUitWaardeoverdracht.ouderdomspensioenDB.inTeKopenDienstjaren = pWings.geb761pivt_dj;
            aansprakenUitWaardeoverdracht.partnerpensioen = new Models.NP_Offerte();
            aansprakenUitWaardeoverdracht.partnerpensioen.kantelpuntdatum =
                FormatDatum.PivtDatum(pWings.geb761pivt_kp_datum_np);
            aansprakenUitWaardeoverdracht.partnerpensioen.lppVoorKantelpunt = pWings.geb761pivt_np_voor_kp;
            aansprakenUitWaardeoverdracht.partnerpensioen.lppNaKantelpunt = pWings.geb761pivt_np_na_kp;
            aansprakenUitWaardeoverdracht.partnerpensioen.partnerpensioenMetUitruil = pWings.geb761pivt_np_uitruilb;
            aansprakenUitWaardeoverdracht.partnerpensioen.partnerpensioenZonderUitruil = pWings.geb761pivt_np_niet_uitruilb;
            // Only the exact string "J" gives true; "j", blanks and null all give false.
            if (pWings.geb761pivt_np_risicobasis == "J")
            {
                aansprakenUitWaardeoverdracht.partnerpensioen.partnerpensioenOpRisicobasis = true;
            }
            else
            {
                aansprakenUitWaardeoverdracht.partnerpensioen.partnerpensioenOpRisicobasis = false;
            }
            // The settled DB old-age pensions are always an empty array, not null, so consumers
            // can loop without a null check.
            var ltlVop = new System.Collections.Generic.List<Models.VOP_Offerte>();
            aansprakenUitWaardeoverdracht.verevendeOuderdomspensioenenDB = ltlVop.ToArray();

            parameters = new Models.deelnemingParameters();
            // Only exact J and N map to Ja and Nee; every other value, including null or
            // lowercase, falls to Gedeeltelijk. The same rule holds for the four other J/N
            // switches below.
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
            // A numeric flag: only 1 means true, so 0, 2 or -1 all give false.
            if (pWings.geb761pivt_variatie_mogelijk == 1)
            {
                parameters.isVarierenInHoogteMogelijk = true;
            }
            else
            {
                parameters.isVarierenInHoogteMogelijk = false;
            }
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
            // Anything but "E", including null, becomes Middelloonregeling.
            if (pWings.geb761pivt_soort_regeling == "E")
            {
                parameters.soortPensioenregeling = "Eindloonregeling";
            }
            else
            {
                parameters.soortPensioenregeling = "Middelloonregeling";
            }
            // As with the variation flag, only the value 1 turns wezenpensioen support on.
            if (pWings.geb761pivt_onderst_wzp == 1)
            {
                parameters.ondersteuntWezenpensioen = true;
            }
            else
            {
                parameters.ondersteuntWezenpensioen = false;
            }
            parameters.toelichtingDekkingWezenpensioen = pWings.geb761pivt_toelichting_wzp;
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
            // Without a default, a code other than U, P or K leaves typePensioenregeling
            // unassigned.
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
            if (pWings.geb761pivt_shoppen_mogelijk == 1)
            {
                parameters.isShoprechtMogelijk = true;
            }
            else
            {
                parameters.isShoprechtMogelijk = false;
            }
            // Only O and R are mapped; any other code leaves typePartnerpensioen unassigned.
            switch (pWings.geb761pivt_np_type)
            {
                case "O":
                    parameters.typePartnerpensioen = "OpbouwBasis";
                    break;
                case "R":
                    parameters.typePartnerpensioen = "RisicoBasis";
                    break;
            }
            // Reads exactly four entries, so the source array needs at least four elements. Null,
            // empty or whitespace codes are skipped and order is kept: "A", "", " ", "B" becomes
            // "A", "B".
            var ltlbst = new System.Collections.Generic.List<string>();
            for (var i = 0; i < 4; i++)
            {
                if (!string.IsNullOrWhiteSpace(pWings.geb761pivt_bijsluitertekst[i]))
                {
                    ltlbst.Add(pWings.geb761pivt_bijsluitertekst[i]);
                }
            }
            bijsluiterTekstcodes = ltlbst.ToArray();
        }
    }
}
