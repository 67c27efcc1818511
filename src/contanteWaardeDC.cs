/*
 * Holds the DC present-value answer for one participant, built either empty or from a WSgeb766
 * record. The parameterless constructor gives every reference member of this class a non-null
 * value and leaves collections empty. The mapping constructor copies amounts and runs dates
 * through FormatDatum.PivtDatum. It also filters temporary partner pensions and participation
 * periods and turns short codes into full words.
 */
using PIVTBSGAPI.Proces;

namespace PIVTBSGAPI.Models
{
    public class contanteWaardeDC
    {
        public string burgerservicenummer { get; set; }
        public decimal? overdrachtswaarde { get; set; }
        public string typeWaardeoverdracht { get; set; }
        public string basisgegevensBijgewerktTot { get; set; }
        public OP_DC_CW ouderdomspensioenDC { get; set; }
        public NP_CW partnerpensioen { get; set; }
        public VOP_DC_CW[] verevendeOuderdomspensioenenDC { get; set; }
        public deelnemingParameters parameters { get; set; }
        public string[] bijsluiterTekstcodes { get; set; }
        public deelnamePeriode[] deelnamePeriodes { get; set; }

        /// <summary>
        /// Empty answer: strings are "", overdrachtswaarde is 0 and every array or list is empty,
        /// but the scalar members of the nested ouderdomspensioenDC and partnerpensioen remain
        /// unassigned.
        /// </summary>
        public contanteWaardeDC()
        {
            burgerservicenummer = "";
            overdrachtswaarde = 0;
            typeWaardeoverdracht = "";
            basisgegevensBijgewerktTot = "";
            ouderdomspensioenDC = new OP_DC_CW();
            partnerpensioen = new NP_CW();
            parameters = new deelnemingParameters();
            var ltlLePDetails = new System.Collections.Generic.List<LopPensioenleeftijdDetails>();
            // The detail arrays are empty rather than null, so callers can enumerate them at once.
            ouderdomspensioenDC.lopPensioenleeftijdDetails = ltlLePDetails.ToArray();
            var ltlLvOppen = new System.Collections.Generic.List<LopVerzekerdOuderdomspensioen>();
            ouderdomspensioenDC.lopVerzekerdOuderdomspensioen = ltlLvOppen.ToArray();
            var ltlpp = new System.Collections.Generic.List<TPP_CW>();
            partnerpensioen.tijdelijkePartnerpensioenen = ltlpp;
            var ltlVop = new System.Collections.Generic.List<VOP_DC_CW>();
            verevendeOuderdomspensioenenDC = ltlVop.ToArray();
            var ltlbst = new System.Collections.Generic.List<string>();
            bijsluiterTekstcodes = ltlbst.ToArray();
            var ltldp = new System.Collections.Generic.List<deelnamePeriode>();
            deelnamePeriodes = ltldp.ToArray();
        }

        /// <summary>
        /// Maps one WSgeb766 record; reference members end up non-null as in the empty constructor,
        /// except fields copied straight from the source, which keep whatever value it holds.
        /// </summary>
        public contanteWaardeDC(WSgeb766 pWings)
        {
            burgerservicenummer = pWings.geb766pivt_bsn;
            overdrachtswaarde = pWings.geb766pivt_overdrachtswaarde;
            //Alleen in de toekomst wordt er een ander type waardeoverdracht teruggegeven, daarom altijd regulier en dat is wel per aanvraag anders.
            typeWaardeoverdracht = "Regulier";
            basisgegevensBijgewerktTot = FormatDatum.PivtDatum(pWings.geb766pivt_mutdat);
            ouderdomspensioenDC = new OP_DC_CW();
            ouderdomspensioenDC.pensioendatum = FormatDatum.PivtDatum(pWings.geb766pivt_pensdatum);
            // Only the sum comes from the source; the three capital components are fixed at 0, so
            // for example a cw_op of 25000 gives a sum of 25000 with components 0, 0 and 0.
            ouderdomspensioenDC.contanteWaardeBeleggingsKapitaal = 0;
            ouderdomspensioenDC.contanteWaardeGarantieKapitaal = 0;
            ouderdomspensioenDC.contanteWaardeVerzekerdeAanspraken = 0;
            ouderdomspensioenDC.contanteWaardeSom = pWings.geb766pivt_cw_op;
            ouderdomspensioenDC.beleggingsvorm = pWings.geb766pivt_beleggingsvorm;
            // Five three-letter risk codes are translated; without a default, any other code
            // leaves beleggingsrisico unassigned.
            switch (pWings.geb766pivt_beleggingsrisico)
            {
                case "ZDE":
                    ouderdomspensioenDC.beleggingsrisico = "ZeerDefensief";
                    break;
                case "DEF":
                    ouderdomspensioenDC.beleggingsrisico = "Defensief";
                    break;
                case "NEU":
                    ouderdomspensioenDC.beleggingsrisico = "Neutraal";
                    break;
                case "OFF":
                    ouderdomspensioenDC.beleggingsrisico = "Offensief";
                    break;
                case "ZOF":
                    ouderdomspensioenDC.beleggingsrisico = "ZeerOffensief";
                    break;
            }
            // Suffix v fills Verwacht, o fills Optimistisch and s fills Pessimistisch, both at
            // pension age and at scenario date.
            ouderdomspensioenDC.lopPensioenLeeftijdUrmVerwacht = pWings.geb766pivt_lop_pens_urm_v;
            ouderdomspensioenDC.lopPensioenLeeftijdUrmOptimistisch = pWings.geb766pivt_lop_pens_urm_o;
            ouderdomspensioenDC.lopPensioenLeeftijdUrmPessimistisch = pWings.geb766pivt_lop_pens_urm_s;
            ouderdomspensioenDC.lopScenariodatumUrmVerwacht = pWings.geb766pivt_lop_scen_urm_v;
            ouderdomspensioenDC.lopScenariodatumUrmOptimistisch = pWings.geb766pivt_lop_scen_urm_o;
            ouderdomspensioenDC.lopScenariodatumUrmPessimistisch = pWings.geb766pivt_lop_scen_urm_s;
            // Both lop detail arrays stay empty in this mapping.
            var ltlLePDetails = new System.Collections.Generic.List<LopPensioenleeftijdDetails>();
            ouderdomspensioenDC.lopPensioenleeftijdDetails = ltlLePDetails.ToArray();
            var ltlLvOppen = new System.Collections.Generic.List<LopVerzekerdOuderdomspensioen>();
            ouderdomspensioenDC.lopVerzekerdOuderdomspensioen = ltlLvOppen.ToArray();
            partnerpensioen = new NP_CW();
            partnerpensioen.kantelpuntdatum = FormatDatum.PivtDatum(pWings.geb766pivt_kp_datum_np);
            partnerpensioen.lppVoorKantelpunt = pWings.geb766pivt_np_voor_kp;
            partnerpensioen.lppNaKantelpunt = pWings.geb766pivt_np_na_kp;
            var ltlpp = new System.Collections.Generic.List<TPP_CW>();
            // A null Geb766_tpp gives an empty list, not null. Entries with an amount of exactly 0
            // are skipped and order is kept, so amounts 1200, 0, 800 give two temporary partner
            // pensions.
            if (pWings.Geb766_tpp != null)
            {
                var aantalTpp = pWings.Geb766_tpp.Length;
                for (var tppindex = 0; tppindex < aantalTpp; tppindex++)
                {
                    if (pWings.Geb766_tpp[tppindex].geb766pivt_tpp_bedrag != 0)
                    {
                        var c766tpp = new TPP_CW();
                        c766tpp.bedrag = pWings.Geb766_tpp[tppindex].geb766pivt_tpp_bedrag;
                        c766tpp.datumTot = FormatDatum.PivtDatum(pWings.Geb766_tpp[tppindex].geb766pivt_tpp_datumtot);
                        ltlpp.Add(c766tpp);
                    }
                }
            }
            partnerpensioen.tijdelijkePartnerpensioenen = ltlpp;
            partnerpensioen.somAchterblijvendBpp = pWings.geb766pivt_som_bpp;
            partnerpensioen.partnerpensioenMetUitruil = pWings.geb766pivt_np_uitruilb;
            partnerpensioen.partnerpensioenZonderUitruil = pWings.geb766pivt_np_niet_uitruilb;
            partnerpensioen.contanteWaarde = pWings.geb766pivt_cw_np;
            // Settled DC old-age pensions are never filled from this record, so the array is
            // always empty.
            var ltlVop = new System.Collections.Generic.List<VOP_DC_CW>();
            verevendeOuderdomspensioenenDC = ltlVop.ToArray();
            parameters = new deelnemingParameters();
            // Exact J and N map to Ja and Nee; any other value, null included, becomes
            // Gedeeltelijk, and the same holds for the four other J/N switches below.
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
            // Only the value 1 counts as true here; any other number gives false.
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
            // Any value other than "E" is taken as Middelloonregeling.
            if (pWings.geb766pivt_soort_regeling == "E")
            {
                parameters.soortPensioenregeling = "Eindloonregeling";
            }
            else
            {
                parameters.soortPensioenregeling = "Middelloonregeling";
            }
            // Only the value 1 sets ondersteuntWezenpensioen to true.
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
            // Codes other than U, P or K leave typePensioenregeling unassigned.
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
            // Only the value 1 sets isShoprechtMogelijk to true.
            if (pWings.geb766pivt_shoppen_mogelijk == 1)
            {
                parameters.isShoprechtMogelijk = true;
            }
            else
            {
                parameters.isShoprechtMogelijk = false;
            }
            // Only O and R are mapped; other codes leave typePartnerpensioen unassigned.
            switch (pWings.geb766pivt_np_type)
            {
                case "O":
                    parameters.typePartnerpensioen = "OpbouwBasis";
                    break;
                case "R":
                    parameters.typePartnerpensioen = "RisicoBasis";
                    break;
            }
            // Unlike the period loop below, all four codes are copied unfiltered, so null or blank
            // entries stay in the array; the source needs at least four elements.
            var ltlbst = new System.Collections.Generic.List<string>();
            for (var i = 0; i < 4; i++)
            {
                ltlbst.Add(pWings.geb766pivt_bijsluitertekst[i]);
            }
            bijsluiterTekstcodes = ltlbst.ToArray();
            var ltldp = new System.Collections.Generic.List<deelnamePeriode>();
            // Reads exactly five periods and keeps only those with more than 0 participation
            // years, in source order: years 10, 0, 3.5, 0, 0 give two periods. Dates are copied
            // as-is, not through FormatDatum.
            for (var i = 0; i < 5; i++)
            {
                if (pWings.geb766pivt_deelnameperioden[i].geb766pivt_dlnmrjaren > 0)
                {
                    deelnamePeriode d = new deelnamePeriode();
                    d.type = pWings.geb766pivt_deelnameperioden[i].geb766pivt_dlnmrj_type;
                    d.datumVanaf = pWings.geb766pivt_deelnameperioden[i].geb766pivt_dlnmrj_vanaf;
                    // A blank or null end date leaves datumTot null, marking a period without an
                    // end.
                    if (!string.IsNullOrWhiteSpace(pWings.geb766pivt_deelnameperioden[i].geb766pivt_dlnmrj_tot))
                    {
                        d.datumTot = pWings.geb766pivt_deelnameperioden[i].geb766pivt_dlnmrj_tot;
                    }
                    d.deelnemingsjaren = pWings.geb766pivt_deelnameperioden[i].geb766pivt_dlnmrjaren;
                    d.deeltijdfactor = pWings.geb766pivt_deelnameperioden[i].geb766pivt_dlnmrj_pt;
                    ltldp.Add(d);
                }
            }
            deelnamePeriodes = ltldp.ToArray();

        }
    }
}
