/*
 * Sends calls to the participant administration and turns its answers into values the controllers
 * can use. Each public method builds a path under /api/pivt/ and passes it, with an optional body,
 * to Aanroep. Aanroep does a GET, or a POST of JSON when there is a body. LeesBody and Json.NET
 * read the answer where one is needed. A failure is caught in the same method, written to the
 * audit log with event class systeem, and turned into a status by Status, or into an "F" string.
 * The class keeps no state. Each call makes its own request and disposes its response, which frees
 * the connection.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

using Common;
using PIVTBSGAPI.Models;

using Newtonsoft.Json;

namespace PIVTBSGAPI.Proces
{
    /// <summary>
    /// Calls the participant administration (WingsConnect) at the URL in the "ServerWingsConnect"
    /// app setting. Like WSAanroep, every public method catches its own exceptions, audits them and
    /// reports a failure instead of throwing.
    /// </summary>
    public class WCAanroep
    {
        /// <summary>
        /// Returns the status of the remote ping call; any failure is reported as
        /// InternalServerError.
        /// </summary>
        public HttpStatusCode WingsConnectPing()
        {
            try
            {
                // A null body makes this a GET. The using block disposes the response, which frees
                // the connection for the next call.
                using (HttpWebResponse httpResponse = Aanroep("/api/pivt/ping", null))
                {
                    // Only statuses that GetResponse does not throw for reach this line. A 4xx or
                    // 5xx from the remote side goes to the catch block and is reported as 500.
                    return httpResponse.StatusCode;
                }
            }
            catch (Exception ex)
            {
                // The message and the stack trace are joined with CRLF. Auditor replaces CRLF with
                // a space, so the audit entry stays on one line.
                Auditor.Handle("WCAanroep.WingsConnectPing", ex.Message + "\r\n" + ex.StackTrace, eEventClass.systeem);
                return HttpStatusCode.InternalServerError;
            }
        }

        /// <summary>
        /// The three-digit HTTP status followed by J or N, for example "200J"; a failure gives "F"
        /// followed by the reason.
        /// </summary>
        public string DeelnemerbekendWC(string fonds, string bsn)
        {
            try
            {
                // The bsn is escaped with Uri.EscapeDataString, so it stays one path segment in
                // the URL.
                using (HttpWebResponse httpResponse = Aanroep($"/api/pivt/{fonds}/deelnemers/{Uri.EscapeDataString(bsn)}/bekend", null))
                {
                    WCResponse wcResponse = JsonConvert.DeserializeObject<WCResponse>(LeesBody(httpResponse));
                    // Worked example: a 200 answer with body {"Value":"J"} gives "200J", and "N"
                    // gives "200N". An error status never gets here, because it throws first.
                    return ((int)httpResponse.StatusCode).ToString() + wcResponse.Value;
                }
            }
            catch (Exception ex)
            {
                // fonds and bsn are added to the audit entry as extra tab-separated columns.
                Auditor.Handle("WCAanroep.DeelnemerbekendWC", ex.Message + "\r\n" + ex.StackTrace, eEventClass.systeem, fonds, bsn);
                // Callers can tell a failure by the leading "F", since a status always starts with
                // a digit.
                return "F" + ex.Message;
            }
        }

        /// <summary>
        /// The participant with WingsConnect's status; an error status (404 for an unknown
        /// participant) is passed on, a failure to reach it gives InternalServerError.
        /// </summary>
        public WCDeelnemer DeelnemerWC(string fonds, string bsn)
        {
            // Result is created before the try block so that the catch block can still set a
            // status. The deelnemer field then keeps whatever value the constructor gave it.
            WCDeelnemer Result = new WCDeelnemer();
            try
            {
                using (HttpWebResponse httpResponse = Aanroep($"/api/pivt/{fonds}/deelnemers/{Uri.EscapeDataString(bsn)}", null))
                {
                    Result.deelnemer = JsonConvert.DeserializeObject<Deelnemer>(LeesBody(httpResponse));
                    Result.httpStatusCode = httpResponse.StatusCode;
                }
            }
            catch (Exception ex)
            {
                Auditor.Handle("WCAanroep.DeelnemerWC", ex.Message + "\r\n" + ex.StackTrace, eEventClass.systeem, fonds, bsn);
                // A 404 that the remote side sends for an unknown participant comes back as
                // NotFound. A refused connection has no response and gives InternalServerError.
                Result.httpStatusCode = Status(ex);
            }
            return Result;
        }

        /// <summary>
        /// Sends the acceptance of an incoming transfer (this fund receives) as a PIVTWOIN.
        /// </summary>
        public HttpStatusCode InkomendeWaardeOverdrachtAcceptatie(WaardeOverdrachtAcceptatie request, string body, string correlationId)
        {
            try
            {
                // If the request has no UitgaandFonds or Deelneming, this line throws
                // NullReferenceException. The catch block audits it, and Status reports 500.
                UitgaandFondsDeelneming uitgaand = request.UitgaandFonds.Deelneming;
                AcceptatieOfferte offerte = request.OntvangendFonds.Deelneming.Offerte;
                PIVTWOIN woin = new PIVTWOIN();
                woin.WaardeoverdrachtId_PIVT = request.WaardeoverdrachtId;
                // A blank date becomes null. A date that cannot be parsed throws, and the call
                // reports 500.
                woin.Berekeningsdatum = Datum(request.Berekeningsdatum);
                woin.UitgaandFondsCode = request.UitgaandFonds.Fondscode;
                woin.UitgaandFondsNaam = request.UitgaandFonds.Fondsnaam;
                woin.UitgaandFondsDeelnemingnr = uitgaand.Deelnemingnummer;
                woin.Oude_Werkgever = uitgaand.Werkgever;
                woin.Overdrachtswaarde = uitgaand.overdrachtswaarde.overdrachtswaarde;
                woin.typeWaardeoverdracht = request.TypeWaardeoverdracht;
                woin.InkoopOP = offerte.lopPensioenleeftijd;
                woin.InkoopPP = offerte.lppVoorKantelpunt;
                woin.InkoopDienstjaren = offerte.InTeKopenDienstjaren;
                // The ?. lets a transfer without participation periods send a null array instead
                // of throwing. Each period is copied field by field into the back office's shape.
                woin.PIVTWOINPerioden = uitgaand.deelnamePeriodes?.Select(p => new PIVTReqPerioden
                {
                    Type = p.type,
                    DatumVanaf = p.datumVanaf,
                    DatumTot = p.datumTot,
                    Deelnemingsjaren = p.deelnemingsjaren,
                    Deeltijdfactor = p.deeltijdfactor
                }).ToArray();
                woin.Akkoorddatum = Datum(request.Akkoorddatum);
                woin.BSNAkkoordDeelnemer = request.AkkoordDeelnemer;
                woin.BSNAkkoordPartner = request.AkkoordPartner;
                woin.PDF = request.Pdf;
                // The raw request body is sent along with the mapped fields, so the back office
                // receives the full original message.
                woin.JSON = body;
                woin.CorrelationId = correlationId;

                // An incoming transfer is posted under the receiving fund's participation number.
                // In the tests, number "11" arrives as woinacc-11.
                using (HttpWebResponse httpResponse = Aanroep("/api/pivt/woinacc/" + request.OntvangendFonds.Deelneming.Deelnemingnummer, woin))
                {
                    return httpResponse.StatusCode;
                }
            }
            catch (Exception ex)
            {
                Auditor.Handle("WCAanroep.InkomendeWaardeOverdrachtAcceptatie", ex.Message + "\r\n" + ex.StackTrace, eEventClass.systeem, correlationId);
                return Status(ex);
            }
        }

        /// <summary>
        /// Sends the acceptance of an outgoing transfer (this fund pays out) as a PIVTWOUIT.
        /// </summary>
        public HttpStatusCode UitgaandeWaardeOverdrachtAcceptatie(WaardeOverdrachtAcceptatie request, string body, string correlationId)
        {
            try
            {
                PIVTWOUIT wouit = new PIVTWOUIT();
                wouit.WaardeoverdrachtId_PIVT = request.WaardeoverdrachtId;
                wouit.Berekeningsdatum = Datum(request.Berekeningsdatum);
                wouit.OntvangendFondsCode = request.OntvangendFonds.Fondscode;
                wouit.OntvangendFondsNaam = request.OntvangendFonds.Fondsnaam;
                wouit.OntvangendFondsDeelnemingnr = request.OntvangendFonds.Deelneming.Deelnemingnummer;
                wouit.Banknummer = request.Bankrekeningnummer;
                wouit.Tenaamstelling = request.TenaamstellingOntvangendFonds;
                wouit.Betaalomschrijving = request.Betaalomschrijving;
                // As in the incoming case, the transfer value is taken from the outgoing fund's
                // participation.
                wouit.Overdrachtswaarde = request.UitgaandFonds.Deelneming.overdrachtswaarde.overdrachtswaarde;
                wouit.Akkoorddatum = Datum(request.Akkoorddatum);
                wouit.BSNAkkoordDeelnemer = request.AkkoordDeelnemer;
                wouit.BSNAkkoordPartner = request.AkkoordPartner;
                wouit.PDF = request.Pdf;
                wouit.JSON = body;
                wouit.CorrelationId = correlationId;

                // An outgoing transfer is posted under the outgoing fund's participation number.
                // In the tests, "12" arrives as wouitacc-12.
                using (HttpWebResponse httpResponse = Aanroep("/api/pivt/wouitacc/" + request.UitgaandFonds.Deelneming.Deelnemingnummer, wouit))
                {
                    return httpResponse.StatusCode;
                }
            }
            catch (Exception ex)
            {
                Auditor.Handle("WCAanroep.UitgaandeWaardeOverdrachtAcceptatie", ex.Message + "\r\n" + ex.StackTrace, eEventClass.systeem, correlationId);
                return Status(ex);
            }
        }

        /// <summary>
        /// GET the path, or POST the body as JSON when there is one. GetResponse throws a
        /// WebException for a 4xx or 5xx answer.
        /// </summary>
        private HttpWebResponse Aanroep(string pad, object body)
        {
            // The setting is placed in front of the path as it stands, and every path here starts
            // with "/".
            var httpRequest = (HttpWebRequest)HttpWebRequest.Create(ConfigurationManager.AppSettings["ServerWingsConnect"] + pad);
            httpRequest.Method = body == null ? "GET" : "POST";
            if (body != null)
            {
                // The object is serialized with Json.NET's default settings, so the JSON names are
                // the property names, such as UitgaandFondsDeelnemingnr.
                byte[] dataStream = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(body));
                httpRequest.ContentType = "application/json";
                // ContentLength is the UTF-8 byte count, not the character count. It must be set
                // before GetRequestStream is called.
                httpRequest.ContentLength = dataStream.Length;
                using (Stream webStream = httpRequest.GetRequestStream())
                    webStream.Write(dataStream, 0, dataStream.Length);
            }
            // The caller owns the returned response and must dispose it.
            return (HttpWebResponse)httpRequest.GetResponse();
        }

        private static string LeesBody(HttpWebResponse httpResponse)
        {
            // Disposing the reader also closes the response stream.
            using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
            {
                return streamReader.ReadToEnd();
            }
        }

        /// <summary>
        /// WingsConnect's own error status where it answered, else InternalServerError.
        /// </summary>
        private static HttpStatusCode Status(Exception ex)
        {
            // Only a WebException that carries an HTTP response gives the remote status. A
            // timeout, a refused connection or a JSON parse error gives 500.
            HttpWebResponse errorResponse = (ex as WebException)?.Response as HttpWebResponse;
            return errorResponse != null ? errorResponse.StatusCode : HttpStatusCode.InternalServerError;
        }

        private static DateTime? Datum(string datum)
        {
            // Example: "2026-12-01" parses with the invariant culture to midnight on that day. A
            // blank value gives null, which is serialized as null.
            return string.IsNullOrWhiteSpace(datum) ? (DateTime?)null : DateTime.Parse(datum, CultureInfo.InvariantCulture);
        }
    }
}
