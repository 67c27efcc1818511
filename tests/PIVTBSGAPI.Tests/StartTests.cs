/*
 * Checks what is answered before an action does its own work: how the test endpoint handles
 * tokens, the answers for a fund in maintenance and for a wrong version, and the split between 401
 * and 403 on token and scope, across every listed action.
 */
using System.Net;
using System.Net.Http;
using Xunit;
using static PIVTBSGAPI.Tests.ServiceFixture;

namespace PIVTBSGAPI.Tests
{
    [Collection("service")]
    public class StartTests
    {
        private readonly ServiceFixture service;

        // Every action of InicioController, with a body where it takes one.
        private static readonly (HttpMethod method, string path)[] Actions =
        {
            (HttpMethod.Get, "/ping"),
            (HttpMethod.Get, "/deelnemers/deelnemerbekend"),
            (HttpMethod.Get, "/deelnemers"),
            (HttpMethod.Post, "/deelnemers/deelnemingen/1/contantewaarde"),
            (HttpMethod.Post, "/deelnemers/offertes"),
            (HttpMethod.Post, "/deelnemers/waardeoverdrachten"),
        };

        public StartTests(ServiceFixture service)
        {
            this.service = service;
        }

        [Fact]
        public void TestAnswersTheClientIdOfTheTokenAndAnErrorWithoutOne()
        {
            // Sent with the default Scoped token, whose client ID is expected back as fonds-a.
            Assert.Equal("fonds-a", (string)Json(service.Send(HttpMethod.Get, "/api/test"))["clientID"]);

            HttpResponseMessage anonymous = service.Send(HttpMethod.Get, "/api/test", token: null);
            Assert.Equal(HttpStatusCode.OK, anonymous.StatusCode);
            // Without a token the endpoint still answers 200, but with an error field instead of a
            // client ID.
            Assert.NotNull(Json(anonymous)["error"]);
        }

        [Fact]
        public void EveryActionAnswers503ForAFundInMaintenanceAnd400ForAWrongVersion()
        {
            foreach (var action in Actions)
            {
                // BSN 1 and an empty object are sent, so the expected answer can depend only on
                // the fund and version in the URI.
                HttpResponseMessage maintenance = service.Send(action.method, "/api/inicio/06/v3" + action.path, bsn: "1", body: "{}");
                Assert.Equal(HttpStatusCode.ServiceUnavailable, maintenance.StatusCode);
                Assert.Equal("U00006", (string)Json(maintenance)["pensioenuitvoerderCode"]);

                // Fund 05 is valid here, so the v2 version is the only thing wrong.
                HttpResponseMessage version = service.Send(action.method, "/api/inicio/05/v2" + action.path, bsn: "1", body: "{}");
                Assert.Equal(HttpStatusCode.BadRequest, version.StatusCode);
                Assert.Equal("Versie in de URI is niet juist", (string)Json(version)["message"]);
            }
        }

        [Fact]
        public void ScopedActionsAnswer401WithoutATokenAnd403WithoutTheScope()
        {
            foreach (var action in Actions)
            {
                // Ping is left out of the token checks.
                if (action.path == "/ping")
                    continue;
                Assert.Equal(HttpStatusCode.Unauthorized, service.Send(action.method, Fund + action.path, token: null).StatusCode);
                // An unknown token must be treated like a missing one, while Unscoped is a known
                // token that lacks the scope and so gets 403.
                Assert.Equal(HttpStatusCode.Unauthorized, service.Send(action.method, Fund + action.path, token: "unknown").StatusCode);
                Assert.Equal(HttpStatusCode.Forbidden, service.Send(action.method, Fund + action.path, token: Unscoped).StatusCode);
            }
        }
    }
}
