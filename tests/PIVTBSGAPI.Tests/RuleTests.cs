/*
 * Checks how requests become back-office records and how those records become answers. The flags
 * P, F and T are expected to map to woNietMogelijk values, a nonzero WSS_Error to give 500 and a
 * missing record to give 404. Dates go out as yyyymmdd and come back as ISO dates or null, and a
 * value transfer is checked for role, BSN and participation. Each test writes its record files
 * under its own numbers, because the fixture and its data folder are shared by the whole
 * collection.
 */
using System.IO;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Xunit;
using static PIVTBSGAPI.Tests.ServiceFixture;

namespace PIVTBSGAPI.Tests
{
    /// <summary>
    /// The rules that the jobs rest on: the back office's codes, the dates both ways and the role in
    /// a value transfer.
    /// </summary>
    [Collection("service")]
    public class RuleTests
    {
        private readonly ServiceFixture service;

        public RuleTests(ServiceFixture service)
        {
            this.service = service;
        }

        /// <summary>
        /// Builds a quote request for one participation number; tests add fields to it, and its
        /// birth date and Regulier type are the values the dates test traces into the outgoing
        /// record.
        /// </summary>
        public static JObject Offerte(string deelnemingnummer)
        {
            return new JObject
            {
                ["deelnemingnummer"] = deelnemingnummer,
                ["geboortedatum"] = "1970-05-01",
                ["berekeningsdatum"] = "2026-12-01",
                ["scenariodatum"] = "",
                ["typeWaardeoverdracht"] = "Regulier",
                ["overdrachtswaarde"] = 1000m,
                ["ouderdomspensioenDB"] = new JObject { ["contanteWaarde"] = 800m },
                ["partnerpensioen"] = new JObject { ["contanteWaarde"] = 200m, ["somAchterblijvendBpp"] = 0m }
            };
        }

        /// <summary>
        /// Posts a present-value request for a policy under BSN 20000010; the scenariodatum
        /// 0000-00-00 is expected to reach the back office as an empty field, as the dates test
        /// asserts.
        /// </summary>
        private HttpResponseMessage ContanteWaarde(string polis, string ontvangendeCode = "U00099")
        {
            var request = new { ontvangendePensioenuitvoerderCode = ontvangendeCode, berekeningsdatum = "2026-12-01", scenariodatum = "0000-00-00" };
            return service.Send(HttpMethod.Post, Fund + "/deelnemers/deelnemingen/" + polis + "/contantewaarde", bsn: "20000010", body: request);
        }

        [Fact]
        public void ContanteWaardeMapsTheBackOfficeCodes()
        {
            // The record file is named after the header BSN padded to nine digits, so 20000010
            // becomes 020000010, followed by the policy number; each policy gets its own flag.
            service.Write("geb766/020000010-1.json", Geb766("P"));
            service.Write("geb766/020000010-2.json", Geb766("F"));
            service.Write("geb766/020000010-3.json", Geb766("T"));
            // Record 4 carries WSS_Error 800, which the test expects to turn into 500 rather than
            // into a mapped woNietMogelijk value.
            service.Write("geb766/020000010-4.json", Geb766("J", error: 800));

            Assert.Equal("WoNietMogelijkViaMWO", (string)Json(ContanteWaarde("1"))["woNietMogelijk"]);
            Assert.Equal("WoNietToegestaanDoorPensioenuitvoerder", (string)Json(ContanteWaarde("2"))["woNietMogelijk"]);
            Assert.Equal("WoTijdelijkNietMogelijk", (string)Json(ContanteWaarde("3"))["woNietMogelijk"]);
            Assert.Equal(HttpStatusCode.InternalServerError, ContanteWaarde("4").StatusCode);
            // No file is written for policy 5, so the missing record must give 404.
            Assert.Equal(HttpStatusCode.NotFound, ContanteWaarde("5").StatusCode);
        }

        [Fact]
        public void OfferteMapsTheBackOfficeCodes()
        {
            // This BSN already has nine digits, so the file names use it unchanged.
            service.Write("geb761/200000011-1.json", Geb761("P"));
            service.Write("geb761/200000011-2.json", Geb761("F"));
            service.Write("geb761/200000011-3.json", Geb761("T"));
            service.Write("geb761/200000011-4.json", Geb761("J", error: 801));
            string path = Fund + "/deelnemers/offertes";

            Assert.Equal("WoNietMogelijkViaMWO", (string)Json(service.Send(HttpMethod.Post, path, bsn: "200000011", body: Offerte("1")))["woNietMogelijk"]);
            Assert.Equal("WoNietToegestaanDoorPensioenuitvoerder", (string)Json(service.Send(HttpMethod.Post, path, bsn: "200000011", body: Offerte("2")))["woNietMogelijk"]);
            Assert.Equal("WoTijdelijkNietMogelijk", (string)Json(service.Send(HttpMethod.Post, path, bsn: "200000011", body: Offerte("3")))["woNietMogelijk"]);
            HttpResponseMessage error = service.Send(HttpMethod.Post, path, bsn: "200000011", body: Offerte("4"));
            Assert.Equal(HttpStatusCode.InternalServerError, error.StatusCode);
            // Besides the status, the error body is expected to carry the generic internal-API
            // message and not the back-office error number.
            Assert.Equal("Er is iets mis gegaan met de interne API", (string)Json(error)["message"]);
            Assert.Equal(HttpStatusCode.NotFound, service.Send(HttpMethod.Post, path, bsn: "200000011", body: Offerte("5")).StatusCode);
        }

        [Fact]
        public void OfferteWithVerevendePensioenenIsNotPossibleWithoutAskingTheBackOffice()
        {
            // No geb761 file exists for participation 6 under BSN 200000012, so the answer can
            // come only from the service's own rule on verevende pensions.
            JObject request = Offerte("6");
            request["verevendeOuderdomspensioenenDC"] = new JArray(new JObject { ["relatienummer"] = 90 });

            JObject answer = Json(service.Send(HttpMethod.Post, Fund + "/deelnemers/offertes", bsn: "200000012", body: request));

            Assert.Equal("WoNietMogelijkViaMWO", (string)answer["woNietMogelijk"]);
            // The missing ontvangen file shows that the request never reached the back office.
            Assert.False(File.Exists(Path.Combine(service.Data, "ontvangen", "geb761pivt-200000012-6.json")));
        }

        [Fact]
        public void DatesGoOutAsYyyymmddAndComeBackAsPivtDates()
        {
            service.Write("geb766/020000010-7.json", Geb766("J"));
            // Code U00005 is passed here so that the outgoing soortwo can be checked against it.
            JObject answer = Json(ContanteWaarde("7", ontvangendeCode: "U00005"));

            JObject sent = service.Received("geb766pivt-020000010-7");
            Assert.Equal("20261201", (string)sent["geb766pivt_berekeningsdatum"]);
            Assert.Equal("", (string)sent["geb766pivt_scenariodatum"]);
            Assert.Equal("I", (string)sent["geb766pivt_soortwo"]);
            // The mutdat 20261130 in the Geb766 record must come back as 2026-11-30, and the
            // kantelpunt date 00000000 as null.
            Assert.Equal("2026-11-30", (string)answer["basisgegevensBijgewerktTot"]);
            Assert.Null((string)answer["partnerpensioen"]["kantelpuntdatum"]);

            // No geb761 file is written for this quote; only the outgoing record is inspected, so
            // the answer is not read.
            service.Send(HttpMethod.Post, Fund + "/deelnemers/offertes", bsn: "200000012", body: Offerte("7"));
            JObject offerte = service.Received("geb761pivt-200000012-7");
            Assert.Equal("19700501", (string)offerte["geb761pivt_geboortedatum"]);
            Assert.Equal("R", (string)offerte["geb761pivt_type_wo"]);
        }

        [Fact]
        public void WaardeoverdrachtRejectsAnUnknownRoleBsnOrDeelneming()
        {
            // The stored participant has a single participation, 21, and every case below is
            // measured against it.
            service.Write("deelnemers/200000013.json", Deelnemer("200000013", "21"));
            string path = Fund + "/deelnemers/waardeoverdrachten";

            JObject neither = JobTests.WaardeOverdracht("200000013", "U00098", "1", "U00099", "21");
            Assert.Equal(HttpStatusCode.BadRequest, service.Send(HttpMethod.Post, path, bsn: "200000013", body: neither).StatusCode);

            JObject noBsn = JobTests.WaardeOverdracht(null, "U00099", "1", "U00005", "21");
            Assert.Equal(HttpStatusCode.BadRequest, service.Send(HttpMethod.Post, path, bsn: "200000013", body: noBsn).StatusCode);

            // Participation 22 next to U00005 is not among the stored ones and must give 404; on
            // the next request, BSN 200000014 has no participant file at all.
            JObject unknownDeelneming = JobTests.WaardeOverdracht("200000013", "U00005", "22", "U00099", "1");
            Assert.Equal(HttpStatusCode.NotFound, service.Send(HttpMethod.Post, path, bsn: "200000013", body: unknownDeelneming).StatusCode);

            JObject unknownDeelnemer = JobTests.WaardeOverdracht("200000014", "U00005", "21", "U00099", "1");
            Assert.Equal(HttpStatusCode.NotFound, service.Send(HttpMethod.Post, path, bsn: "200000014", body: unknownDeelnemer).StatusCode);

            // The padded 021 is expected to match the stored 21, so leading zeros must not count
            // when participations are compared.
            JObject zeroPadded = JobTests.WaardeOverdracht("200000013", "U00099", "1", "U00005", "021");
            Assert.Equal("Akkoord", (string)Json(service.Send(HttpMethod.Post, path, bsn: "200000013", body: zeroPadded))["status"]);
        }
    }
}
