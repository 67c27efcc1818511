/*
 * Checks each job of the API from start to finish, over HTTP. All tests share one ServiceFixture
 * through the xUnit collection "service", which serves the API and the back office from one data
 * folder. A test first writes back-office records with service.Write. It then sends requests under
 * the Fund path and checks the JSON answers. The transfer test also reads the bodies the back
 * office received, with service.Received. Because the data folder is shared, each test uses its
 * own bsn, 200000001 to 200000005, so their records cannot clash.
 */
using System.Net;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Xunit;
using static PIVTBSGAPI.Tests.ServiceFixture;

namespace PIVTBSGAPI.Tests
{
    /// <summary>
    /// One test per job of InicioController, answered through the back-office stand-in.
    /// </summary>
    [Collection("service")]
    public class JobTests
    {
        private readonly ServiceFixture service;

        /// <summary>
        /// xUnit passes in the collection's single fixture, so every test class in "service" uses
        /// the same running service.
        /// </summary>
        public JobTests(ServiceFixture service)
        {
            this.service = service;
        }

        /// <summary>
        /// Builds a transfer request. The fund code given for each side decides whether the fund
        /// under test receives or pays out. The outgoing side carries the periods and the transfer
        /// value, and the receiving side carries the quote. The transfer test checks that these
        /// values arrive in the back office unchanged.
        /// </summary>
        public static JObject WaardeOverdracht(string bsn, string uitgaandCode, string uitgaandNummer, string ontvangendCode, string ontvangendNummer)
        {
            return new JObject
            {
                ["waardeoverdrachtId"] = "WO-1",
                ["burgerservicenummer"] = bsn,
                ["bankrekeningnummer"] = "NL91ABNA0417164300",
                ["tenaamstellingOntvangendePensioenuitvoerder"] = "Fonds Elders",
                ["betaalomschrijving"] = "WO " + bsn,
                ["typeWaardeoverdracht"] = "Regulier",
                ["berekeningsdatum"] = "2026-12-01",
                ["overdragendePensioenuitvoerder"] = new JObject
                {
                    ["pensioenuitvoerderCode"] = uitgaandCode,
                    ["pensioenuitvoerderNaam"] = "Fonds " + uitgaandCode,
                    ["deelneming"] = new JObject
                    {
                        ["deelnemingnummer"] = uitgaandNummer,
                        ["werkgever"] = "Oude Werkgever BV",
                        ["deelnamePeriodes"] = new JArray(new JObject { ["type"] = "Deelname", ["datumVanaf"] = "2001-03-01", ["deelnemingsjaren"] = 9.5m, ["deeltijdfactor"] = 0.8m }),
                        ["overdrachtswaarde"] = new JObject { ["overdrachtswaarde"] = 45210.55m }
                    }
                },
                ["ontvangendePensioenuitvoerder"] = new JObject
                {
                    ["pensioenuitvoerderCode"] = ontvangendCode,
                    ["pensioenuitvoerderNaam"] = "Fonds " + ontvangendCode,
                    ["deelneming"] = new JObject
                    {
                        ["deelnemingnummer"] = ontvangendNummer,
                        ["offerte"] = new JObject { ["lopPensioenleeftijd"] = 1480m, ["lppVoorKantelpunt"] = 1036m, ["inTeKopenDienstjaren"] = 4.25m }
                    }
                },
                ["akkoorddatum"] = "2026-12-10",
                ["akkoordDeelnemer"] = bsn,
                ["pdf"] = "JVBERi0xLjQK"
            };
        }

        [Fact]
        public void PingAnswersPongWhileTheBackOfficeAnswersAnd500WhenItDoesNot()
        {
            // Each ping releases its connections to the back office, so the next ones are answered.
            for (int i = 0; i < 3; i++)
                Assert.Equal("pong", (string)Json(service.Send(HttpMethod.Get, Fund + "/ping", token: null))["message"]);

            // Stops the back office so that the API's ping cannot reach it.
            service.StopWings();
            try
            {
                // Sent without a token, so ping must answer without authentication.
                HttpResponseMessage response = service.Send(HttpMethod.Get, Fund + "/ping", token: null);
                Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
                Assert.Equal("Er is geen contact met de interne API (WingsServices).", (string)Json(response)["message"]);
            }
            finally
            {
                // This runs in finally, so the back office restarts even when an assertion fails,
                // and the tests that follow still find it running.
                service.StartWings();
            }
        }

        [Fact]
        public void DeelnemerbekendTellsWhetherTheParticipantIsKnown()
        {
            // The file's existence makes the back office answer J, which gives "200J" in WCAanroep
            // and true here. No file gives N and false.
            service.Write("deelnemers/200000001.json", Deelnemer("200000001", "1"));

            Assert.True((bool)Json(service.Send(HttpMethod.Get, Fund + "/deelnemers/deelnemerbekend", bsn: "200000001"))["isBekend"]);
            Assert.False((bool)Json(service.Send(HttpMethod.Get, Fund + "/deelnemers/deelnemerbekend", bsn: "200000009"))["isBekend"]);
        }

        [Fact]
        public void DeelnemerAnswersTheParticipantOr404()
        {
            // Writes a participant with two participations, so the test can check the second one
            // at index 1.
            service.Write("deelnemers/200000002.json", Deelnemer("200000002", "1", "2"));

            JObject deelnemer = Json(service.Send(HttpMethod.Get, Fund + "/deelnemers", bsn: "200000002"));
            Assert.Equal("Jansen", (string)deelnemer["geslachtsnaam"]);
            Assert.Equal("987654321", (string)deelnemer["reglementairePartner"]["burgerservicenummer"]);
            Assert.Equal("Werkgever 2", (string)deelnemer["deelnemingen"][1]["werkgever"]);

            // No file makes the back office answer 404. DeelnemerWC passes that status on as
            // NotFound.
            Assert.Equal(HttpStatusCode.NotFound, service.Send(HttpMethod.Get, Fund + "/deelnemers", bsn: "200000009").StatusCode);
        }

        [Fact]
        public void ContanteWaardeAnswersTheDbOrTheDcPresentValue()
        {
            // Records are keyed "<bsn>-<polis>", so participations 1 and 2 read different records.
            // The assertions expect participation 1 to answer as DB and participation 2 as DC.
            service.Write("geb766/200000003-1.json", Geb766("J", "U"));
            service.Write("geb766/200000003-2.json", Geb766("J", "P"));
            var request = new { ontvangendePensioenuitvoerderCode = "U00099", berekeningsdatum = "2026-12-01", scenariodatum = "2027-01-01" };

            JObject db = Json(service.Send(HttpMethod.Post, Fund + "/deelnemers/deelnemingen/1/contantewaarde", bsn: "200000003", body: request));
            // The expected amounts come from the Geb766 record, which the back office merges over
            // the posted one.
            Assert.Equal(1000.50m, (decimal)db["overdrachtswaarde"]);
            Assert.Equal(900.25m, (decimal)db["ouderdomspensioenDB"]["contanteWaarde"]);

            JObject dc = Json(service.Send(HttpMethod.Post, Fund + "/deelnemers/deelnemingen/2/contantewaarde", bsn: "200000003", body: request));
            Assert.Equal(900.25m, (decimal)dc["ouderdomspensioenDC"]["contanteWaardeSom"]);
            // The DC answer carries the fund's BeleggingsURL app setting.
            Assert.Equal("https://pensioenfonds05.example/beleggingsinformatie", (string)dc["ouderdomspensioenDC"]["beleggingsinformatie"]);
        }

        [Fact]
        public void OfferteAnswersTheDbOrTheDcQuote()
        {
            service.Write("geb761/200000004-1.json", Geb761("J", "U"));
            service.Write("geb761/200000004-2.json", Geb761("J", "K"));

            // RuleTests.Offerte("1") builds the quote request for participation 1. "2" builds it
            // for participation 2, which is the DC case below.
            JObject db = Json(service.Send(HttpMethod.Post, Fund + "/deelnemers/offertes", bsn: "200000004", body: RuleTests.Offerte("1")));
            Assert.Equal("Wettelijk", (string)db["gehanteerdCircuit"]);
            Assert.Equal(4.25m, (decimal)db["aansprakenUitWaardeoverdracht"]["ouderdomspensioenDB"]["inTeKopenDienstjaren"]);

            JObject dc = Json(service.Send(HttpMethod.Post, Fund + "/deelnemers/offertes", bsn: "200000004", body: RuleTests.Offerte("2")));
            JObject op = (JObject)dc["aansprakenUitWaardeoverdracht"]["ouderdomspensioenDC"];
            Assert.Equal("https://pensioenfonds05.example/beleggingsinformatie", (string)op["beleggingsinformatie"]);
            Assert.NotNull(op["lopPensioenLeeftijdUrmOptimistisch"]);
            Assert.NotNull(op["lopPensioenLeeftijdUrmPessimistisch"]);
        }

        [Fact]
        public void WaardeoverdrachtAcceptsAnIncomingAndAnOutgoingTransfer()
        {
            // Participations 11 and 12 let the same participant be the receiver in the first
            // transfer and the payer in the second.
            service.Write("deelnemers/200000005.json", Deelnemer("200000005", "11", "12"));

            HttpResponseMessage incoming = service.Send(HttpMethod.Post, Fund + "/deelnemers/waardeoverdrachten", bsn: "200000005",
                body: WaardeOverdracht("200000005", "U00099", "778899", "U00005", "11"));
            Assert.Equal("Akkoord", (string)Json(incoming)["status"]);
            // Reads the body the back office saved as ontvangen/woinacc-11.json. The name is the
            // action followed by the receiving participation number.
            JObject woin = service.Received("woinacc-11");
            Assert.Equal("778899", (string)woin["UitgaandFondsDeelnemingnr"]);
            Assert.Equal("Oude Werkgever BV", (string)woin["Oude_Werkgever"]);
            Assert.Equal(45210.55m, (decimal)woin["Overdrachtswaarde"]);
            Assert.Equal(4.25m, (decimal)woin["InkoopDienstjaren"]);
            Assert.Equal(0.8m, (decimal)woin["PIVTWOINPerioden"][0]["Deeltijdfactor"]);
            // The JSON field holds the raw request body as a string, so it is parsed again before
            // its id is checked.
            Assert.Equal("WO-1", (string)JObject.Parse((string)woin["JSON"])["waardeoverdrachtId"]);

            HttpResponseMessage outgoing = service.Send(HttpMethod.Post, Fund + "/deelnemers/waardeoverdrachten", bsn: "200000005",
                body: WaardeOverdracht("200000005", "U00005", "12", "U00099", "445566"));
            Assert.Equal("Akkoord", (string)Json(outgoing)["status"]);
            // The outgoing transfer is saved under participation 12, the number on the outgoing
            // side.
            JObject wouit = service.Received("wouitacc-12");
            Assert.Equal("445566", (string)wouit["OntvangendFondsDeelnemingnr"]);
            Assert.Equal("NL91ABNA0417164300", (string)wouit["Banknummer"]);
            Assert.Equal(45210.55m, (decimal)wouit["Overdrachtswaarde"]);
        }
    }
}
