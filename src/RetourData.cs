/*
 * Defines the response models for a present-value calculation and fills them from a geb766 service
 * reply. The contanteWaardeDB constructor is the only code: it copies amounts, converts service
 * dates with FormatDatum.PivtDatum and maps one-letter codes to the Dutch words of the response.
 * It also filters the repeating groups: zero-amount temporary pensions are dropped, blank leaflet
 * codes are skipped and periods without years are left out. Classes without code are plain
 * containers for JSON output.
 */
using System;
using System.Collections.Generic;
using PIVTBSGAPI.Proces;

using Newtonsoft.Json;

namespace PIVTBSGAPI.Models
{



    #region modellen C-code
    /// <summary>
    /// A temporary old-age pension entry. Its members are public fields rather than properties,
    /// which Newtonsoft.Json still serializes. Amounts are nullable, so a missing value stays null
    /// instead of becoming 0.
    /// </summary>
    public class TOP_CW
    {
        public Nullable<decimal> bedrag;
        public string datumVanaf;
        public string datumTot;
    }

    /// <summary>
    /// Partner pension figures around the switch date, with its list of temporary partner pensions.
    /// </summary>
    public class NP_CW
    {
        public string kantelpuntdatum { get; set; }
        public Nullable<decimal> lppVoorKantelpunt { get; set; }
        public Nullable<decimal> lppNaKantelpunt { get; set; }
        public List<TPP_CW> tijdelijkePartnerpensioenen { get; set; } = null;
        public Nullable<decimal> somAchterblijvendBpp { get; set; }
        public Nullable<decimal> partnerpensioenMetUitruil { get; set; }
        public Nullable<decimal> partnerpensioenZonderUitruil { get; set; }
        public Nullable<decimal> contanteWaarde { get; set; }
    }

    public class TPP_CW
    {
        public Nullable<decimal> bedrag { get; set; }
        public string datumTot { get; set; }
    }

    /// <summary>
    /// Present-value response for a defined-benefit scheme, built only from a geb766 reply.
    /// </summary>
    public class contanteWaardeDB
    {
        public string burgerservicenummer { get; set; }
        public Nullable<decimal> overdrachtswaarde { get; set; }
        public string typeWaardeoverdracht { get; set; }
        public string basisgegevensBijgewerktTot { get; set; }
        public OP_DB_CW ouderdomspensioenDB { get; set; } = null;
        public NP_CW partnerpensioen { get; set; } = null;
        public VOP_DB_CW[] verevendeOuderdomspensioenenDB { get; set; } = null;
        public deelnemingParameters parameters { get; set; }
        public string[] bijsluiterTekstcodes { get; set; } = null;
        public deelnamePeriode[] deelnamePeriodes { get; set; } = null;

        /// <summary>
        /// Copies the reply into the nested objects field by field. List sources that are null
        /// become empty arrays, while the fixed-size leaflet and period arrays are read without a
        /// null check.
        /// </summary>
        public contanteWaardeDB(WSgeb766 pWings)
        {
            burgerservicenummer = pWings.geb766pivt_bsn;
            overdrachtswaarde = pWings.geb766pivt_overdrachtswaarde;
            // Always "Regulier"; nothing in the reply sets this value.
            typeWaardeoverdracht = "Regulier";
            basisgegevensBijgewerktTot = FormatDatum.PivtDatum(pWings.geb766pivt_mutdat);
            //OUDERDOMSPENSIOEN
            ouderdomspensioenDB = new OP_DB_CW();
            ouderdomspensioenDB.lopPensioenleeftijd = pWings.geb766pivt_op_plft;
            ouderdomspensioenDB.lopScenariodatum = pWings.geb766pivt_op_scen;
            ouderdomspensioenDB.pensioendatum = FormatDatum.PivtDatum(pWings.geb766pivt_pensdatum);
            List<TOP_CW> lTOP = new List<TOP_CW>();
            // A null list gives an empty list. Entries with amount 0 are skipped, so three slots
            // with amounts 0, 150 and 0 give one entry.
            if (pWings.Geb766_top != null)
            {
                foreach (var TOP in pWings.Geb766_top)
                {
                    if (TOP.geb766pivt_top != 0)
                    {
                        TOP_CW entry = new TOP_CW();
                        entry.bedrag = TOP.geb766pivt_top;
                        entry.datumTot = FormatDatum.PivtDatum(TOP.geb766pivt_top_datumtot);
                        entry.datumVanaf = FormatDatum.PivtDatum(TOP.geb766pivt_top_datumvanaf);
                        lTOP.Add(entry);
                    }
                }
            }
            ouderdomspensioenDB.tijdelijkeOuderdomspensioenen = lTOP;
            ouderdomspensioenDB.contanteWaarde = pWings.geb766pivt_cw_op;
            List<LopPensioenleeftijdDetails> lOPLPL = new List<LopPensioenleeftijdDetails>();
            // Always an empty array; nothing fills lOPLPL.
            ouderdomspensioenDB.lopPensioenleeftijdDetails = lOPLPL.ToArray();
            partnerpensioen = new NP_CW();
            partnerpensioen.kantelpuntdatum = FormatDatum.PivtDatum(pWings.geb766pivt_kp_datum_np);
            partnerpensioen.lppVoorKantelpunt = pWings.geb766pivt_np_voor_kp;
            partnerpensioen.lppNaKantelpunt = pWings.geb766pivt_np_na_kp;
            List<TPP_CW> lTPP = new List<TPP_CW>();
            if (pWings.Geb766_tpp != null)
            {
                foreach (var TPP in pWings.Geb766_tpp)
                {
                    // As with the temporary old-age pensions, zero amounts are left out.
                    if (TPP.geb766pivt_tpp_bedrag != 0)
                    {
                        TPP_CW entry = new TPP_CW();
                        entry.bedrag = TPP.geb766pivt_tpp_bedrag;
                        entry.datumTot = FormatDatum.PivtDatum(TPP.geb766pivt_tpp_datumtot);
                        lTPP.Add(entry);
                    }
                }
            }
            partnerpensioen.tijdelijkePartnerpensioenen = lTPP;
            partnerpensioen.somAchterblijvendBpp = pWings.geb766pivt_som_bpp;
            partnerpensioen.partnerpensioenMetUitruil = pWings.geb766pivt_np_uitruilb;
            partnerpensioen.partnerpensioenZonderUitruil = pWings.geb766pivt_np_niet_uitruilb;
            partnerpensioen.contanteWaarde = pWings.geb766pivt_cw_np;
            List<VOP_DB_CW> lVOP = new List<VOP_DB_CW>();
            if (pWings.Geb766_vop != null)
            {
                // Every split-pension entry is kept, with no zero filter, and each gets its own
                // ex-partner object.
                foreach (var vop in pWings.Geb766_vop)
                {
                    VOP_DB_CW entry = new VOP_DB_CW();
                    entry.aanspraak = vop.geb766pivt_vop_bedrag;
                    entry.contanteWaarde = vop.geb766pivt_cw_vop;
                    //eX-Partner 
                    entry.exPartner = new exPartner();
                    entry.exPartner.burgerservicenummer = vop.geb766pivt_ex_bsn;
                    entry.exPartner.datumVanaf = FormatDatum.PivtDatum(vop.geb766pivt_ex_datumvanaf);
                    entry.exPartner.datumTot = FormatDatum.PivtDatum(vop.geb766pivt_ex_datumtot);
                    entry.exPartner.geslachtsnaam = vop.geb766pivt_ex_naam;
                    entry.exPartner.voorvoegsels = vop.geb766pivt_ex_voorv;
                    entry.exPartner.voorletters = vop.geb766pivt_ex_voorl;
                    entry.exPartner.geslacht = vop.geb766pivt_ex_geslacht;
                    entry.exPartner.geboortedatum = FormatDatum.PivtDatum(vop.geb766pivt_ex_geboortedatum);
                    lVOP.Add(entry);
                }
            }
            verevendeOuderdomspensioenenDB = lVOP.ToArray();
            //deelnemingparameters
            parameters = new deelnemingParameters();
            // "J" maps to "Ja" and "N" to "Nee". Every other value, including null or a blank,
            // becomes "Gedeeltelijk"; the same rule holds for the switches below.
            switch (pWings.geb766pivt_op_uitruilbaar)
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

            switch (pWings.geb766pivt_np_uitruilbaar)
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

            // Only the value 1 counts as true; 0, 2 or any other number gives false.
            if (pWings.geb766pivt_variatie_mogelijk == 1)
            {
                parameters.isVarierenInHoogteMogelijk = true;
            }
            else
            {
                parameters.isVarierenInHoogteMogelijk = false;
            }

            switch (pWings.geb766pivt_vervroegen_mogelijk)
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

            switch (pWings.geb766pivt_uitstel_mogelijk)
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

            // Only "E" gives Eindloonregeling; anything else, including null, gives
            // Middelloonregeling.
            if (pWings.geb766pivt_soort_regeling == "E")
            {
                parameters.soortPensioenregeling = "Eindloonregeling";
            }
            else
            {
                parameters.soortPensioenregeling = "Middelloonregeling";
            }

            if (pWings.geb766pivt_onderst_wzp == 1)
            {
                parameters.ondersteuntWezenpensioen = true;
            }
            else
            {
                parameters.ondersteuntWezenpensioen = false;
            }
            parameters.toelichtingDekkingWezenpensioen = pWings.geb766pivt_toelichting_wzp;

            switch (pWings.geb766pivt_deeltijd_mogelijk)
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

            // There is no default case, so a code other than U, P or K leaves typePensioenregeling
            // unset.
            switch (pWings.geb766pivt_type_regeling)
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

            if (pWings.geb766pivt_shoppen_mogelijk == 1)
            {
                parameters.isShoprechtMogelijk = true;
            }
            else
            {
                parameters.isShoprechtMogelijk = false;
            }

            // There is no default case, so a code other than O or R leaves typePartnerpensioen
            // unset.
            switch (pWings.geb766pivt_np_type)
            {
                case "O":
                    parameters.typePartnerpensioen = "OpbouwBasis";
                    break;
                case "R":
                    parameters.typePartnerpensioen = "RisicoBasis";
                    break;
            }
            List<string> lBTC = new List<string>();
            // Reads exactly four slots, so the array must have at least four elements. Null or
            // whitespace codes are dropped, which can leave fewer than four.
            for (int i = 0; i < 4; i++)
            {
                if (!String.IsNullOrWhiteSpace(pWings.geb766pivt_bijsluitertekst[i]))
                {
                    lBTC.Add(pWings.geb766pivt_bijsluitertekst[i]);
                }
            }
            bijsluiterTekstcodes = lBTC.ToArray();
            List<deelnamePeriode> lDP = new List<deelnamePeriode>();
            for (int i = 0; i < 5; i++)
            {
                // Reads exactly five periods. A period is kept only when its number of years is
                // above 0, so unused slots with 0 are skipped.
                if (pWings.geb766pivt_deelnameperioden[i].geb766pivt_dlnmrjaren > 0)
                {
                    deelnamePeriode dp = new deelnamePeriode();
                    dp.type = pWings.geb766pivt_deelnameperioden[i].geb766pivt_dlnmrj_type;
                    // These period dates are copied as received, without the PivtDatum conversion
                    // used elsewhere.
                    dp.datumVanaf = pWings.geb766pivt_deelnameperioden[i].geb766pivt_dlnmrj_vanaf;
                    // datumTot is set only when the source is not blank, so an open-ended period
                    // keeps its default end date.
                    if(!String.IsNullOrWhiteSpace(pWings.geb766pivt_deelnameperioden[i].geb766pivt_dlnmrj_tot))
                        dp.datumTot = pWings.geb766pivt_deelnameperioden[i].geb766pivt_dlnmrj_tot;
                    dp.deelnemingsjaren = pWings.geb766pivt_deelnameperioden[i].geb766pivt_dlnmrjaren;
                    dp.deeltijdfactor = pWings.geb766pivt_deelnameperioden[i].geb766pivt_dlnmrj_pt;
                    lDP.Add(dp);
                }
            }
            deelnamePeriodes = lDP.ToArray();
        }

    }
    #endregion
}
