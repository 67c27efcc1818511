/*
 * Serves HTTP endpoints under api/inicio/{fonds}/{versie}/ that answer questions about the
 * participant named in the burgerservicenummer request header, and accept value-transfer requests.
 * Every action follows the same order: stamp a UTC timestamp, read headers, write an audit entry,
 * check that the fund is available, check the URL version, and only then call the internal clients
 * WCAanroep or WSAanroep. Their results are mapped onto HTTP status codes, and either a domain
 * object or an Error body is returned; Error bodies carry the fund code from
 * AlgemeneVerwerking.uNummer. Each response built here gets X-GENERATED-DATETIME, a fixed
 * X-IMPLEMENTED-API-VERSION of 3.2.0 and the incoming X-CORRELATION-ID echoed back. No state is
 * shared between actions, because each one creates its own clients per request.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Web.Http;
using Common;
using Newtonsoft.Json;
using PIVTBSGAPI.Models;
using PIVTBSGAPI.Proces;
using Thinktecture.IdentityModel.WebApi;

namespace PIVTBSGAPI.Controllers
{
	#region Controller
	/// <summary>
	/// Holds no fields, so actions share nothing between requests. All actions except GetPong
	/// require the wo-pivt scope through ScopeAuthorize.
	/// </summary>
	public class InicioController : ApiController
	{
		#region GetDeelnemerbekend

		/// <summary>
		/// Reports whether the participant is known. The internal client returns a plain string
		/// that is read by position rather than parsed. For example, a result whose character at
		/// index 3 is "J" gives isBekend true with status 200, and "N" gives isBekend false, still
		/// with 200.
		/// </summary>
		[Route("api/inicio/{fonds}/{versie}/deelnemers/deelnemerbekend")]
		[HttpGet]
		[ScopeAuthorize("wo-pivt")]
		public HttpResponseMessage GetDeelnemerbekend(string fonds, string versie)
		{
			// This placeholder is replaced on every path before it is returned.
			HttpResponseMessage response = new HttpResponseMessage();
			// Starting at BadRequest means the version-failure path and the Error body's initial
			// code are both 400 without another assignment.
			HttpStatusCode httpStatusCode = HttpStatusCode.BadRequest;

			// Zet standaardprotocol.
			string dateTime = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ");

			// Haal headers op.
			string impApiVersion = AlgemeneVerwerking.ZoekHeader(Request, "X-IMPLEMENTED-API-VERSION");
			// Read only so it can be echoed in the response headers and passed to the audit.
			string correlationId = AlgemeneVerwerking.ZoekHeader(Request, "X-CORRELATION-ID");
			// Passed unchanged to the internal call; a missing header is not rejected here.
			string bsn = AlgemeneVerwerking.ZoekHeader(Request, "burgerservicenummer");
			// Built before the internal call with isBekend false, so any result other than "J" at
			// index 3 leaves the participant reported as unknown.
			Deelnemerbekend deelnemerbekend = new Deelnemerbekend(bsn, false);

			// De bodytekst wordt alvast voorzien van fondscode.
			string fondsCode = AlgemeneVerwerking.uNummer(fonds);

			// Verhaal bij de API
			Auditor.Handle("InicioController.GetDeelnemerbekend", "Deelnemerbekendverzoek ontvangen", eEventClass.Information, fonds, impApiVersion, bsn, correlationId);

			// The code is 400 at construction because httpStatusCode is still BadRequest. Later
			// branches set bodyMessage.code again whenever the status changes.
			Error bodyMessage = new Error(fondsCode, "", (int)httpStatusCode);

			// Gates the version error and the internal-call failure. The availability check
			// returns directly and never touches this flag.
			bool success = true;

			// Kijk of de API onderhoud wordt uitgevoerd.
			if (!AlgemeneVerwerking.serviceIsAvailable(fonds))
			{
				// Availability is checked before the version, so an unavailable fund answers 503
				// even when the version is also invalid. This path writes no audit entry.
				httpStatusCode = HttpStatusCode.ServiceUnavailable;
				bodyMessage.message = "Service Unavailable: The server is currently unable to handle the request due to a temporary overload or scheduled maintenance, which will likely be alleviated after some delay.";
				bodyMessage.code = (int)HttpStatusCode.ServiceUnavailable;
				response = Request.CreateResponse(httpStatusCode, bodyMessage);
				response.Headers.Add("X-GENERATED-DATETIME", dateTime);
				// The header carries the constant 3.2.0, not the impApiVersion read from the
				// request; that value only reaches the audit.
				response.Headers.Add("X-IMPLEMENTED-API-VERSION", "3.2.0"); //** VERSION
				response.Headers.Add("X-CORRELATION-ID", correlationId);

				return response;
			}

			// Valideer de versie in de URl.
			if (AlgemeneVerwerking.urlVersionInvalid(versie))
			{
				// Status and body code both stay at their initial 400.
				bodyMessage.message = "Versie in de URI is niet juist";
				success = false;
			}

			// Only the version check can make success false at this point.
			if (!success)
			{
				Auditor.Handle("InicioController.GetDeelnemerbekend", $"{bodyMessage.message} : \r\nHttpstatus : {httpStatusCode}", eEventClass.Error, fonds, versie, bsn, correlationId);
				response = Request.CreateResponse(httpStatusCode, bodyMessage);
				response.Headers.Add("X-GENERATED-DATETIME", dateTime);
				response.Headers.Add("X-IMPLEMENTED-API-VERSION", "3.2.0"); //** VERSION
				response.Headers.Add("X-CORRELATION-ID", correlationId);

				return response;
			}

			// Roep de interne API aan om deelnemerbekend te vragen.
			WCAanroep wcAanroep = new WCAanroep();
			// A result starting with "F" is treated as a failure and answered with 500. Any other
			// result is inspected at index 3.
			string result = wcAanroep.DeelnemerbekendWC(fonds, bsn);

			// Verwerk de gegevens.
			if (result.Substring(0, 1) == "F")
			{
				httpStatusCode = HttpStatusCode.InternalServerError;
				bodyMessage.code = (int)httpStatusCode;
				bodyMessage.message = "Er is iets fout gegaan bij het aanroepen van de interne api";
				success = false;

				Auditor.Handle("InicioController.GetDeelnemerbekend", $"{bodyMessage.message}\r\nHttpstatus : {httpStatusCode}", eEventClass.Exception, fonds, versie, bsn, correlationId);
			}
			else
			{
				// Only an exact "J" counts; lowercase or any other character leaves isBekend
				// false.
				if (result.Substring(3, 1) == "J")
				{
					deelnemerbekend.isBekend = true;
				}
			}

			// success is still true here unless the result started with "F".
			if (success)
			{
				httpStatusCode = HttpStatusCode.OK;
				response = Request.CreateResponse(httpStatusCode, deelnemerbekend);
				Auditor.Handle("InicioController.GetDeelnemerbekend", $"Deelnemerbekend teruggegeven\r\nHttpstatus : {httpStatusCode}", eEventClass.Information, fonds, versie, bsn, correlationId);
			}
			else
			{
				// The Error body already carries code 500 from the failure branch.
				response = Request.CreateResponse(httpStatusCode, bodyMessage);
			}

			// Shared header block for both the success and failure paths that reach the end of the
			// method.
			response.Headers.Add("X-GENERATED-DATETIME", dateTime);
			response.Headers.Add("X-IMPLEMENTED-API-VERSION", "3.2.0"); //** VERSION
			response.Headers.Add("X-CORRELATION-ID", correlationId);

			return response;
		}

		#endregion GetDeelnemerbekend

		#region GetDeelnemer

		/// <summary>
		/// Returns the participant record. The status reported by DeelnemerWC is passed through as
		/// the HTTP status, and only NotFound and InternalServerError are turned into Error bodies.
		/// </summary>
		[Route("api/inicio/{fonds}/{versie}/deelnemers")]
		[HttpGet]
		[ScopeAuthorize("wo-pivt")]
		public HttpResponseMessage GetDeelnemer(string fonds, string versie)
		{
			HttpResponseMessage response = new HttpResponseMessage();
			HttpStatusCode httpStatusCode = HttpStatusCode.BadRequest;
			// Default instance; it is replaced by the internal result only on the success path.
			Deelnemer deelnemer = new Deelnemer();

			// De bodytekst wordt alvast voorzien van fondscode.
			string fondsCode = AlgemeneVerwerking.uNummer(fonds);
																 // Zet standaardprotocol.
			string dateTime = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ");

			// Haal headers op.
			string impApiVersion = AlgemeneVerwerking.ZoekHeader(Request, "X-IMPLEMENTED-API-VERSION");
			// Echoed in the response headers and passed to the audit.
			string correlationId = AlgemeneVerwerking.ZoekHeader(Request, "X-CORRELATION-ID");
			string bsn = AlgemeneVerwerking.ZoekHeader(Request, "burgerservicenummer");

			// Verhaal bij de API
			Auditor.Handle("InicioController.GetDeelnemer", "Deelnemerverzoek ontvangen", eEventClass.Information, fonds, versie, bsn, correlationId);

			// De bodytekst wordt alvast voorzien van fondscode.
			Error bodyMessage = new Error(fondsCode, "", (int)httpStatusCode);

			// Cleared by the version check or by a NotFound or InternalServerError result from the
			// internal call.
			bool success = true;

			// Kijk of de API onderhoud wordt uitgevoerd.
			if (!AlgemeneVerwerking.serviceIsAvailable(fonds))
			{
				httpStatusCode = HttpStatusCode.ServiceUnavailable;
				bodyMessage.message = "Service Unavailable: The server is currently unable to handle the request due to a temporary overload or scheduled maintenance, which will likely be alleviated after some delay.";
				bodyMessage.code = (int)HttpStatusCode.ServiceUnavailable;
				response = Request.CreateResponse(httpStatusCode, bodyMessage);
				response.Headers.Add("X-GENERATED-DATETIME", dateTime);
				response.Headers.Add("X-IMPLEMENTED-API-VERSION", "3.2.0"); //** VERSION
				response.Headers.Add("X-CORRELATION-ID", correlationId);

				return response;
			}

			// Valideer de versie in de URl.
			if (AlgemeneVerwerking.urlVersionInvalid(versie))
			{
				bodyMessage.message = "Versie in de URI is niet juist";
				success = false;
			}

			if (!success)
			{
				Auditor.Handle("InicioController.GetDeelnemer", $"{bodyMessage.message} : \r\nHttpstatus : {httpStatusCode}", eEventClass.Error, fonds, versie, bsn, correlationId);
				response = Request.CreateResponse(httpStatusCode, bodyMessage);
				response.Headers.Add("X-GENERATED-DATETIME", dateTime);
				response.Headers.Add("X-IMPLEMENTED-API-VERSION", "3.2.0"); //** VERSION
				response.Headers.Add("X-CORRELATION-ID", correlationId);

				return response;
			}

			// Roep de interne API aan om de deelnemer te vragen.
			WCAanroep wcAanroep = new WCAanroep();
			WCDeelnemer wcdeelnemer = wcAanroep.DeelnemerWC(fonds, bsn);
			// NotFound becomes an Error body with code 404, which is set below from the copied
			// status.
			if (wcdeelnemer.httpStatusCode == HttpStatusCode.NotFound)
			{
				bodyMessage.message = "De deelnemer kan niet gevonden worden.";
				success = false;

				Auditor.Handle("InicioController.GetDeelnemer", $"{bodyMessage.message}\r\nHttpstatus : 200", eEventClass.Error, fonds, versie, bsn, correlationId);
			}
			// A separate if rather than else-if; the two statuses cannot both match, so at most
			// one message is set.
			if (wcdeelnemer.httpStatusCode == HttpStatusCode.InternalServerError)
			{
				bodyMessage.message = "Er is iets fout gegaan bij het aanroepen van de interne api";
				success = false;

				Auditor.Handle("InicioController.GetDeelnemer", $"{bodyMessage.message} : \r\nHttpstatus : 500", eEventClass.Exception, fonds, versie, bsn, correlationId);
			}

			// Copied in every case. Any status other than NotFound or InternalServerError leaves
			// success true, so the participant body is sent with that status; for example, OK from
			// the internal call gives 200 with wcdeelnemer.deelnemer.
			httpStatusCode = wcdeelnemer.httpStatusCode;
			if (!success)
			{
				// Keeps the body code equal to the HTTP status, for example 404 or 500.
				bodyMessage.code = (int)httpStatusCode;
				response = Request.CreateResponse(httpStatusCode, bodyMessage);
			}
			else
			{
				deelnemer = wcdeelnemer.deelnemer;
				response = Request.CreateResponse(httpStatusCode, deelnemer);
				Auditor.Handle("InicioController.GetDeelnemer", $"Deelnemer teruggegeven\r\nHttpstatus : {httpStatusCode}", eEventClass.Information, fonds, versie, bsn, correlationId);
			}

			response.Headers.Add("X-GENERATED-DATETIME", dateTime);
			response.Headers.Add("X-IMPLEMENTED-API-VERSION", "3.2.0"); //** VERSION
			response.Headers.Add("X-CORRELATION-ID", correlationId);

			return response;
		}

		#endregion GetDeelnemer

		#region GetContanteWaarde

		/// <summary>
		/// Reads a JSON ContanteWaardeRequest from the body and forwards it, with the
		/// deelnemingnummer from the route and the fund code, to ContanteWaardeWings. The numeric
		/// cwErrorCode chooses the answer: 802 gives 404; 880, 890 and 870 give 200 with a
		/// contanteWaardeNietMogelijk body; 0 gives 200 with the calculated result; any other code
		/// gives 500.
		/// </summary>
		[Route("api/inicio/{fonds}/{versie}/deelnemers/deelnemingen/{deelnemingnummer}/contantewaarde")]
		[HttpPost]
		[ScopeAuthorize("wo-pivt")]
		public HttpResponseMessage PostContanteWaarde(string fonds, string versie, string deelnemingnummer)
		{
			HttpResponseMessage response = new HttpResponseMessage();
			HttpStatusCode httpStatusCode = HttpStatusCode.BadRequest;

			// De bodytekst wordt alvast voorzien van fondscode.
			string fondsCode = AlgemeneVerwerking.uNummer(fonds);

			// Zet standaardprotocol.
			string dateTime = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ");

			// Haal headers op.
			string impApiVersion = AlgemeneVerwerking.ZoekHeader(Request, "X-IMPLEMENTED-API-VERSION");
			string correlationId = AlgemeneVerwerking.ZoekHeader(Request, "X-CORRELATION-ID");
			string bsn = AlgemeneVerwerking.ZoekHeader(Request, "burgerservicenummer");

			// Verhaal bij de API
			Auditor.Handle("InicioController.PostContanteWaarde", "Contantewaardeverzoek ontvangen", eEventClass.Information, fonds, versie, bsn, correlationId);

			// De bodytekst wordt alvast voorzien van fondscode.
			Error bodyMessage = new Error(fondsCode, "", (int)httpStatusCode);
			// Placeholder that is replaced by the deserialized body. The
			// contanteWaardeNietMogelijk object created just after it starts with
			// WoNietMogelijkViaMWO, which the 880 branch sends unchanged and the 890 and 870
			// branches overwrite.
			ContanteWaardeRequest cWRequest = new ContanteWaardeRequest();
			// Stel fout WO mogelijk vast.
			contanteWaardeNietMogelijk cWNietMogelijk = new contanteWaardeNietMogelijk("WoNietMogelijkViaMWO",bsn);

			// Only the version check clears this flag before the body is read.
			bool success = true;

			// Kijk of de API onderhoud wordt uitgevoerd.
			if (!AlgemeneVerwerking.serviceIsAvailable(fonds))
			{
				httpStatusCode = HttpStatusCode.ServiceUnavailable;
				bodyMessage.message = "Service Unavailable: The server is currently unable to handle the request due to a temporary overload or scheduled maintenance, which will likely be alleviated after some delay.";
				bodyMessage.code = (int)HttpStatusCode.ServiceUnavailable;
				response = Request.CreateResponse(httpStatusCode, bodyMessage);
				response.Headers.Add("X-GENERATED-DATETIME", dateTime);
				response.Headers.Add("X-IMPLEMENTED-API-VERSION", "3.2.0"); //** VERSION
				response.Headers.Add("X-CORRELATION-ID", correlationId);

				return response;
			}

			// Valideer de versie in de URl.
			if (AlgemeneVerwerking.urlVersionInvalid(versie))
			{
				bodyMessage.message = "Versie in de URI is niet juist";
				success = false;
			}

			if (!success)
			{
				Auditor.Handle("InicioController.PostContanteWaarde", $"{bodyMessage.message} : \r\nHttpstatus : {httpStatusCode}", eEventClass.Error, fonds, versie, bsn, correlationId);
				response = Request.CreateResponse(httpStatusCode, bodyMessage);
				response.Headers.Add("X-GENERATED-DATETIME", dateTime);
				response.Headers.Add("X-IMPLEMENTED-API-VERSION", "3.2.0"); //** VERSION
				response.Headers.Add("X-CORRELATION-ID", correlationId);

				return response;
			}

			// Haal body op en deserializeer (parse) naar ContanteWaardeVerzoek.
			string body = "";
			// Reading and parsing share one try, so a read failure and a parse failure both become
			// the same 400 response.
			try
			{
				HttpContent content = Request.Content;
				// Blocks on the async read. Invalid JSON and an empty body go to the catch.
				body = content.ReadAsStringAsync().Result;
				// A body that is the JSON literal null also deserializes to null and is turned
				// into an exception here, so the catch handles it.
				cWRequest = JsonConvert.DeserializeObject <ContanteWaardeRequest>(body) ?? throw new JsonSerializationException("Lege body");
			}
			catch (Exception ex)
			{
				// Status is still BadRequest here, so the client receives 400 with this message.
				bodyMessage.message = "Er is iets misgegaan bij het lezen van de body";
				Auditor.Handle("InicioController.PostContanteWaarde", $"{bodyMessage.message} : \r\nHttpstatus : {httpStatusCode}\r\n{ex.Message}\r\n{ex.StackTrace}", eEventClass.Exception, fonds, versie, bsn, correlationId);
				response = Request.CreateResponse(httpStatusCode, bodyMessage);
				response.Headers.Add("X-GENERATED-DATETIME", dateTime);
				response.Headers.Add("X-IMPLEMENTED-API-VERSION", "3.2.0"); //** VERSION
				response.Headers.Add("X-CORRELATION-ID", correlationId);

				return response;
			}
			// The raw body is audited only after it has parsed successfully.
			Auditor.Handle("InicioController.PostContanteWaarde", $"Body cw-verzoek: {body}", eEventClass.Information, fonds, versie, bsn, correlationId);

			// Roep de interne API aan om de ContanteWaarde te vragen.
			WSAanroep wSAanroep = new WSAanroep();
			// Route deelnemingnummer and header bsn are forwarded unvalidated; the internal call
			// decides whether they exist, and 802 comes back when they do not.
			WSContanteWaarde wSContanteWaarde = wSAanroep.ContanteWaardeWings(fonds, bsn, deelnemingnummer, cWRequest, fondsCode);
			// The codes are checked with exact equality and are mutually exclusive, so the order
			// of the branches does not change the outcome.
			if (wSContanteWaarde.cwErrorCode == 802)
			{
				httpStatusCode = HttpStatusCode.NotFound;
				bodyMessage.message = "Not Found: De gevraagde resource kan niet gevonden worden.";
				bodyMessage.code = (int)httpStatusCode;
				Auditor.Handle("InicioController.PostContanteWaarde", $"{bodyMessage.message} : \r\nHttpstatus : {httpStatusCode}", eEventClass.Information, fonds, versie, bsn, correlationId);
				response = Request.CreateResponse(httpStatusCode, bodyMessage);
			}
			else if (wSContanteWaarde.cwErrorCode == 880)
			{
				// Sends the not-possible body with its initial WoNietMogelijkViaMWO value and
				// status 200, not an error status.
				httpStatusCode = HttpStatusCode.OK;
				Auditor.Handle("InicioController.PostContanteWaarde", $"WoNietMogelijkViaMWO\r\nHttpstatus : {httpStatusCode}, {body}", eEventClass.Information, fonds, versie, bsn, correlationId);
				response = Request.CreateResponse(httpStatusCode, cWNietMogelijk);
			}
			else if (wSContanteWaarde.cwErrorCode == 890)
			{
				// Same body object, with the reason changed before it is serialized.
				cWNietMogelijk.woNietMogelijk = "WoNietToegestaanDoorPensioenuitvoerder";
				httpStatusCode = HttpStatusCode.OK;
				Auditor.Handle("InicioController.PostContanteWaarde", $"WoNietToegestaanDoorPensioenuitvoerder\r\nHttpstatus : {httpStatusCode}", eEventClass.Information, fonds, versie, bsn, correlationId);
				response = Request.CreateResponse(httpStatusCode, cWNietMogelijk);
			}
			else if (wSContanteWaarde.cwErrorCode == 870)
			{
				// Same pattern as the 890 branch, with a different reason value.
				cWNietMogelijk.woNietMogelijk = "WoTijdelijkNietMogelijk";
				httpStatusCode = HttpStatusCode.OK;
				Auditor.Handle("InicioController.PostContanteWaarde", $"WoTijdelijkNietMogelijk\r\nHttpstatus : {httpStatusCode}", eEventClass.Information, fonds, versie, bsn, correlationId);
				response = Request.CreateResponse(httpStatusCode, cWNietMogelijk);
			}
			else if (wSContanteWaarde.cwErrorCode == 0)
			{
				// Code 0 is the only code that returns a calculation.
				httpStatusCode = HttpStatusCode.OK;
				Auditor.Handle("InicioController.PostContanteWaarde", $"ContanteWaardeResponse teruggegeven : \r\nHttpstatus : {httpStatusCode}", eEventClass.Information, fonds, versie, bsn, correlationId);
				// The DB result takes precedence; the DC result is used only when the DB result is
				// null.
				if (wSContanteWaarde.cwDBWings != null)
				{
					response = Request.CreateResponse(httpStatusCode, wSContanteWaarde.cwDBWings);
				}
				else
				{
					// Relies on cwDCWings and its ouderdomspensioenDC being set whenever cwDBWings
					// is null. The investment link is filled in per fund just before
					// serialization.
					wSContanteWaarde.cwDCWings.ouderdomspensioenDC.beleggingsinformatie = AlgemeneVerwerking.BeleggingsURL(fonds);
					response = Request.CreateResponse(httpStatusCode, wSContanteWaarde.cwDCWings);
				}
			}
			else
			{
				// Every unlisted code, including negative ones, ends up here with a generic
				// message.
				httpStatusCode = HttpStatusCode.InternalServerError;
				bodyMessage.message = "Er is iets fout gegaan bij het aanroepen van de interne api";
				bodyMessage.code = (int)httpStatusCode;
				Auditor.Handle("InicioController.PostContanteWaarde", $"{bodyMessage.message} : \r\nHttpstatus : {httpStatusCode}", eEventClass.Exception, fonds, versie, bsn, correlationId);
				response = Request.CreateResponse(httpStatusCode, bodyMessage);
			}

			response.Headers.Add("X-GENERATED-DATETIME", dateTime);
			response.Headers.Add("X-IMPLEMENTED-API-VERSION", "3.2.0"); //** VERSION
			response.Headers.Add("X-CORRELATION-ID", correlationId);

			return response;
		}

		#endregion GetContanteWaarde

		#region GetOfferte

		/// <summary>
		/// Reads a JSON OfferteRequest, refuses requests that carry any verevende pension entries,
		/// then forwards the request to OfferteWings and maps ofErrorCode the same way
		/// PostContanteWaarde does. The 500 message is taken from the internal ofMessage.
		/// </summary>
		[Route("api/inicio/{fonds}/{versie}/deelnemers/offertes")]
		[HttpPost]
		[ScopeAuthorize("wo-pivt")]
		public HttpResponseMessage PostOfferte(string fonds, string versie)
		{
			HttpResponseMessage response = new HttpResponseMessage();
			HttpStatusCode httpStatusCode = HttpStatusCode.BadRequest;

			// De bodytekst wordt alvast voorzien van fondscode.
			string fondsCode = AlgemeneVerwerking.uNummer(fonds);

			// Zet standaardprotocol.
			string dateTime = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ");

			// Haal headers op.
			string impApiVersion = AlgemeneVerwerking.ZoekHeader(Request, "X-IMPLEMENTED-API-VERSION");
			string correlationId = AlgemeneVerwerking.ZoekHeader(Request, "X-CORRELATION-ID");
			string bsn = AlgemeneVerwerking.ZoekHeader(Request, "burgerservicenummer");

			// Verhaal bij de API
			Auditor.Handle("InicioController.PostOfferte", "Offerteverzoek ontvangen", eEventClass.Information, fonds, versie, bsn, correlationId);

			// De bodytekst wordt alvast voorzien van fondscode.
			Error bodyMessage = new Error(fondsCode, "", (int)httpStatusCode);
			// Stel fout WO mogelijk vast.
			offerteNietMogelijk offerteNietMogelijk = new offerteNietMogelijk("WoNietMogelijkViaMWO", bsn);
			
			// Only the version check clears this flag before the body is read.
			bool success = true;

			// Kijk of de API onderhoud wordt uitgevoerd.
			if (!AlgemeneVerwerking.serviceIsAvailable(fonds))
			{
				httpStatusCode = HttpStatusCode.ServiceUnavailable;
				bodyMessage.message = "Service Unavailable: The server is currently unable to handle the request due to a temporary overload or scheduled maintenance, which will likely be alleviated after some delay.";
				bodyMessage.code = (int)HttpStatusCode.ServiceUnavailable;
				response = Request.CreateResponse(httpStatusCode, bodyMessage);
				response.Headers.Add("X-GENERATED-DATETIME", dateTime);
				response.Headers.Add("X-IMPLEMENTED-API-VERSION", "3.2.0"); //** VERSION
				response.Headers.Add("X-CORRELATION-ID", correlationId);

				return response;
			}

			// Valideer de versie in de URl.
			if (AlgemeneVerwerking.urlVersionInvalid(versie))
			{
				bodyMessage.message = "Versie in de URI is niet juist";
				success = false;
			}

			if (!success)
			{
				response = Request.CreateResponse(httpStatusCode, bodyMessage);
				Auditor.Handle("InicioController.PostOfferte", $"{bodyMessage.message} : \r\nHttpstatus : {httpStatusCode}", eEventClass.Error, fonds, versie, bsn, correlationId);
				response.Headers.Add("X-GENERATED-DATETIME", dateTime);
				response.Headers.Add("X-IMPLEMENTED-API-VERSION", "3.2.0"); //** VERSION
				response.Headers.Add("X-CORRELATION-ID", correlationId);

				return response;
			}

			// Haal body op en deserializeer (parse) naar OfferteRequest.
			OfferteRequest offerteRequest = new OfferteRequest();
			// Left unassigned, because the catch always returns; the audit after the try therefore
			// only sees a value that has been read.
			string body;
			try
			{
				HttpContent content = Request.Content;
				body = content.ReadAsStringAsync().Result;
                offerteRequest = JsonConvert.DeserializeObject<OfferteRequest>(body) ?? throw new JsonSerializationException("Lege body");
			}
			catch (Exception ex)
			{
				Auditor.Handle("InicioController.PostOfferte", $"{bodyMessage.message} : \r\nHttpstatus : {httpStatusCode}\r\n{ex.Message}\r\n{ex.StackTrace}", eEventClass.Exception, fonds, versie, bsn, correlationId);
				bodyMessage.message = "Er is iets misgegaan bij het lezen van de body";
				response = Request.CreateResponse(httpStatusCode, bodyMessage);
				response.Headers.Add("X-GENERATED-DATETIME", dateTime);
				response.Headers.Add("X-IMPLEMENTED-API-VERSION", "3.2.0"); //** VERSION
				response.Headers.Add("X-CORRELATION-ID", correlationId);

				return response;
			}
			// The DB and DC arrays are checked in turn; a null or empty array passes. For example,
			// an empty DB array with one DC entry still returns the WoNietMogelijkViaMWO body with
			// 200 and skips the internal call.
			Auditor.Handle("InicioController.PostOfferte", $"Body offerteverzoek: {body}", eEventClass.Information, fonds, versie, bsn, correlationId);

			// Controleer op pensioenen van K1 of K2
			if (offerteRequest.verevendeOuderdomspensioenenDB != null && offerteRequest.verevendeOuderdomspensioenenDB.Length > 0)
			{
				httpStatusCode = HttpStatusCode.OK;
                Auditor.Handle("InicioController.PostOfferte", $"Verevende pensioenen aanwezig : \r\nHttpstatus : {httpStatusCode}", eEventClass.Information, fonds, versie, bsn, correlationId);
				response = Request.CreateResponse(httpStatusCode, offerteNietMogelijk);
				response.Headers.Add("X-GENERATED-DATETIME", dateTime);
				response.Headers.Add("X-IMPLEMENTED-API-VERSION", "3.2.0"); //** VERSION
				response.Headers.Add("X-CORRELATION-ID", correlationId);

                return response;
			}
			// Same rule for the DC array, with the same response.
			if (offerteRequest.verevendeOuderdomspensioenenDC != null && offerteRequest.verevendeOuderdomspensioenenDC.Length > 0)
			{
				httpStatusCode = HttpStatusCode.OK;
                Auditor.Handle("InicioController.PostOfferte", $"Verevende pensioenen aanwezig : \r\nHttpstatus : {httpStatusCode}", eEventClass.Information, fonds, versie, bsn, correlationId);
				response = Request.CreateResponse(httpStatusCode, offerteNietMogelijk);
				response.Headers.Add("X-GENERATED-DATETIME", dateTime);
				response.Headers.Add("X-IMPLEMENTED-API-VERSION", "3.2.0"); //** VERSION
				response.Headers.Add("X-CORRELATION-ID", correlationId);

                return response;
			}

			// Roep de interne API aan om de offerte te vragen.
			WSAanroep wSAanroep = new WSAanroep();
			// Unlike the contantewaarde call, neither a participation number nor the fund code is
			// passed; everything else comes from the request object.
			WSOfferte wSOfferte = wSAanroep.OfferteWings(fonds, bsn, offerteRequest);
			// 802 maps to 404; the remaining branches follow the same order-independent mapping as
			// in PostContanteWaarde.
			if (wSOfferte.ofErrorCode == 802)
			{
				httpStatusCode = HttpStatusCode.NotFound;
				bodyMessage.message = "Not Found: De gevraagde resource kan niet gevonden worden.";
				bodyMessage.code = (int)httpStatusCode;
				Auditor.Handle("InicioController.PostOfferte", $"{bodyMessage.message} : \r\nHttpstatus : {httpStatusCode}", eEventClass.Information, fonds, versie, bsn, correlationId);
				response = Request.CreateResponse(httpStatusCode, bodyMessage);
			}
			else if (wSOfferte.ofErrorCode == 880)
			{
				// Initial WoNietMogelijkViaMWO value, sent with 200.
				httpStatusCode = HttpStatusCode.OK;
				Auditor.Handle("InicioController.PostOfferte", $"WoNietMogelijkViaMWO\r\nHttpstatus : {httpStatusCode}", eEventClass.Information, fonds, versie, bsn, correlationId);
				response = Request.CreateResponse(httpStatusCode, offerteNietMogelijk);
			}
			else if (wSOfferte.ofErrorCode == 870)
			{
				// Reason overwritten before serialization.
				httpStatusCode = HttpStatusCode.OK;
				offerteNietMogelijk.woNietMogelijk = "WoTijdelijkNietMogelijk";
				Auditor.Handle("InicioController.PostOfferte", $"WoTijdelijkNietMogelijk\r\nHttpstatus : {httpStatusCode}", eEventClass.Information, fonds, versie, bsn, correlationId);
				response = Request.CreateResponse(httpStatusCode, offerteNietMogelijk);
			}
			else if (wSOfferte.ofErrorCode == 890)
			{
				// Reason overwritten before serialization.
				offerteNietMogelijk.woNietMogelijk = "WoNietToegestaanDoorPensioenuitvoerder";
				httpStatusCode = HttpStatusCode.OK;
				Auditor.Handle("InicioController.PostOfferte", $"WoNietToegestaanDoorPensioenuitvoerder\r\nHttpstatus : {httpStatusCode}", eEventClass.Information, fonds, versie, bsn, correlationId);
				response = Request.CreateResponse(httpStatusCode, offerteNietMogelijk);
			}
			else if (wSOfferte.ofErrorCode == 0)
			{
				// Code 0 is the only code that returns an offer.
				httpStatusCode = HttpStatusCode.OK;
				Auditor.Handle("InicioController.PostOfferte", $"OfferteResponse teruggegeven\r\nHttpstatus : {httpStatusCode}", eEventClass.Information, fonds, versie, bsn, correlationId);
				// The DB offer takes precedence; the DC offer is used only when the DB offer is
				// null.
				if (wSOfferte.ofDBWings != null)
				{
					response = Request.CreateResponse(httpStatusCode, wSOfferte.ofDBWings);
				}
				else
				{
					// Relies on ofDCWings, aansprakenUitWaardeoverdracht and ouderdomspensioenDC
					// all being set when the DB offer is null.
					wSOfferte.ofDCWings.aansprakenUitWaardeoverdracht.ouderdomspensioenDC.beleggingsinformatie = AlgemeneVerwerking.BeleggingsURL(fonds);
					response = Request.CreateResponse(httpStatusCode, wSOfferte.ofDCWings);
				}
			}
			else
			{
				// The internal message is passed to the client as is, and the error code is added
				// to the audit text only.
				httpStatusCode = HttpStatusCode.InternalServerError;
				bodyMessage.message = wSOfferte.ofMessage;
				bodyMessage.code = (int)httpStatusCode;
				Auditor.Handle("InicioController.PostOfferte", $"{bodyMessage.message} : {wSOfferte.ofErrorCode}\r\nHttpstatus : {httpStatusCode}", eEventClass.Exception, fonds, versie, bsn, correlationId);
				response = Request.CreateResponse(httpStatusCode, bodyMessage);
			}

			response.Headers.Add("X-GENERATED-DATETIME", dateTime);
			response.Headers.Add("X-IMPLEMENTED-API-VERSION", "3.2.0"); //** VERSION
			response.Headers.Add("X-CORRELATION-ID", correlationId);

			return response;
		}

		#endregion GetOfferte

		#region GetWaardeoverdrachtsaanvraag

		/// <summary>
		/// Accepts a value transfer in which this fund is either the receiving or the sending
		/// party. The body is parsed with empty objects turned into null, the role is found by
		/// matching the route fund's code, and the participant is fetched with the header bsn. The
		/// numbered participation must exist, and the request is then forwarded to the inbound or
		/// outbound acceptance call. Every failure returns at once with its own Error and headers.
		/// </summary>
		[Route("api/inicio/{fonds}/{versie}/deelnemers/waardeoverdrachten")]
		[HttpPost]
		[ScopeAuthorize("wo-pivt")]
		public HttpResponseMessage PostWaardeOverdracht(string fonds, string versie)
		{
			// One client instance serves both the participant lookup and the final forwarding
			// call.
			WCAanroep wcAanroep = new WCAanroep();

			// Zet standaardprotocol.
			string dateTime = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ");

			// Haal headers op.
			string impApiVersion = AlgemeneVerwerking.ZoekHeader(Request, "X-IMPLEMENTED-API-VERSION");
			string correlationId = AlgemeneVerwerking.ZoekHeader(Request, "X-CORRELATION-ID");
			string bsn = AlgemeneVerwerking.ZoekHeader(Request, "burgerservicenummer");

			// Verhaal bij de API.
			Auditor.Handle("InicioController.PostWaardeOverdracht", "Waardeoverdracht acceptatie-verzoek ontvangen.", eEventClass.Information, fonds, versie, bsn, correlationId);

			// Zero is not a role compared against below; the role step either sets a real role or
			// returns 400.
			eRol rol = 0;
			// De bodytekst wordt alvast voorzien van fondscode.
			string fondsCode = AlgemeneVerwerking.uNummer(fonds);

			// Checked before the version and, unlike the later errors, written to no audit.
			if (!AlgemeneVerwerking.serviceIsAvailable(fonds))
			{
				Error httperror = new Error(fondsCode, "Service Unavailable: The server is currently unable to handle the request due to a temporary overload or scheduled maintenance, which will likely be alleviated after some delay.", HttpStatusCode.ServiceUnavailable);
				HttpResponseMessage eresponse1 = Request.CreateResponse(HttpStatusCode.ServiceUnavailable, httperror);
				eresponse1.Headers.Add("X-GENERATED-DATETIME", dateTime);
				eresponse1.Headers.Add("X-IMPLEMENTED-API-VERSION", "3.2.0"); //** VERSION
				eresponse1.Headers.Add("X-CORRELATION-ID", correlationId);
				return eresponse1;
			}

			// Valideer de versie in de URl.
			if (AlgemeneVerwerking.urlVersionInvalid(versie))
			{
				// This Error overload takes an HttpStatusCode rather than an int.
				Error httperror = new Error(fondsCode, "Versie in de URI is niet juist", HttpStatusCode.BadRequest);
				Auditor.Handle("InicioController.PostWaardeOverdracht", $"{httperror.message}\r\nHttpstatus : {HttpStatusCode.BadRequest}", eEventClass.Error, fonds, versie, bsn, correlationId);
				HttpResponseMessage eresponse2 = Request.CreateResponse(HttpStatusCode.BadRequest, httperror);
				eresponse2.Headers.Add("X-GENERATED-DATETIME", dateTime);
				eresponse2.Headers.Add("X-IMPLEMENTED-API-VERSION", "3.2.0"); //** VERSION
				eresponse2.Headers.Add("X-CORRELATION-ID", correlationId);
				return eresponse2;
			}

			// Haal body op, begin met een default waarde.
			WaardeOverdrachtAcceptatie request = new WaardeOverdrachtAcceptatie();
			// Starts empty so the catch can log it even when reading the content throws.
			string body = "";

			// Parse de waarden in de body
			try
			{

				HttpContent content = Request.Content;
				// The regex just below matches either a complete JSON string literal, including
				// escaped quotes, or a bare {}. Only the {} matches are replaced, so a "{}" inside
				// a string value stays as it is. For example, {"a":{},"b":"{}"} becomes
				// {"a":null,"b":"{}"}. An object with whitespace inside, such as { }, is not
				// matched.
				body = content.ReadAsStringAsync().Result;

				// Vervang lege JSON objecten door null
				body = Regex.Replace(body, "\"(?:[^\"\\\\]|\\\\.)*\"|\\{\\}", m => m.Value == "{}" ? "null" : m.Value);
				// With Ignore, a JSON null, including one produced by the replacement above, is
				// skipped, and the property keeps whatever the model's constructor gave it.
				JsonSerializerSettings jsonSettings = new JsonSerializerSettings
				{
					NullValueHandling = NullValueHandling.Ignore
				};
				// An empty body or a literal null gives a null request, which the null-conditional
				// check next catches.
				request = JsonConvert.DeserializeObject<WaardeOverdrachtAcceptatie>(body, jsonSettings);
				// Both parties and both participations must be present even though only one side
				// is used later. This is why later code can dereference either side's Deelneming
				// without a null check.
				if (request?.OntvangendFonds?.Deelneming == null || request.UitgaandFonds?.Deelneming == null)
					throw new JsonSerializationException("Pensioenuitvoerder of deelneming ontbreekt");
			}
			catch (Exception ex)
			{
				// Read errors, JSON errors and the missing-party check all give 400. The body is
				// added to the audit for diagnosis.
				Error httperror = new Error(fondsCode, "Er is iets misgegaan bij het lezen van de body", HttpStatusCode.BadRequest);
				Auditor.Handle("InicioController.PostWaardeOverdracht", $"{httperror.message} : \r\nHttpstatus : {HttpStatusCode.BadRequest}\r\n{ex.Message}\r\n{ex.StackTrace}", eEventClass.Exception, fonds, versie, bsn, correlationId, body);
				HttpResponseMessage eresponse = Request.CreateResponse(HttpStatusCode.BadRequest, httperror);
				eresponse.Headers.Add("X-GENERATED-DATETIME", dateTime);
				eresponse.Headers.Add("X-IMPLEMENTED-API-VERSION", "3.2.0"); //** VERSION
				eresponse.Headers.Add("X-CORRELATION-ID", correlationId);
				return eresponse;
			}

			// Bepaal rol.
			if (request.OntvangendFonds.Fondscode == fondsCode)
			{
				// If both parties carry this fund's code, the receiving role wins, because it is
				// tested first.
				rol = eRol.OntvangendFonds;
			}
			else if (request.UitgaandFonds.Fondscode == fondsCode)
			{
				// Sending role; it is reached only when the receiving code did not match.
				rol = eRol.UitgaandFonds;
			}
			else
			{
				// Neither party is this fund, so the request is refused with 400.
				Error httperror = new Error(fondsCode, "The Server cannot or will not process the request due to something that is perceived to be a client error", HttpStatusCode.BadRequest);
				Auditor.Handle("InicioController.PostWaardeOverdracht", $"{httperror.message}\r\nHttpstatus : {HttpStatusCode.BadRequest}", eEventClass.Error, fonds, versie, bsn, correlationId);
				HttpResponseMessage eresponse6 = Request.CreateResponse(HttpStatusCode.BadRequest, httperror);
				eresponse6.Headers.Add("X-GENERATED-DATETIME", dateTime);
				eresponse6.Headers.Add("X-IMPLEMENTED-API-VERSION", "3.2.0"); //** VERSION
				eresponse6.Headers.Add("X-CORRELATION-ID", correlationId);
				return eresponse6;
			}

			// Vang een ontbrekend burgerservicenummer in de body af.
			if (request.Burgerservicenummer == null)
			{
				// Only null is rejected; the body's number is not compared with the header bsn. It
				// is used only in the success response.
				Error httperror = new Error(fondsCode, "Er is iets misgegaan bij het lezen van de body", HttpStatusCode.BadRequest);
				Auditor.Handle("InicioController.PostWaardeOverdracht", $"Burgerservicenummer ontbreekt.\r\nHttpstatus : {HttpStatusCode.BadRequest}", eEventClass.Error, fonds, versie, bsn, correlationId, body);
				HttpResponseMessage eresponse7 = Request.CreateResponse(HttpStatusCode.BadRequest, httperror);
				eresponse7.Headers.Add("X-GENERATED-DATETIME", dateTime);
				eresponse7.Headers.Add("X-IMPLEMENTED-API-VERSION", "3.2.0"); //** VERSION
				eresponse7.Headers.Add("X-CORRELATION-ID", correlationId);
				return eresponse7;
			}

			// Haal deelnemer op.
			WCDeelnemer wcDeelnemer = wcAanroep.DeelnemerWC(fonds, bsn);
			// The lookup uses the header bsn, not the body's Burgerservicenummer.
			if (wcDeelnemer.httpStatusCode == HttpStatusCode.NotFound)
			{
				Error httperror = new Error(fondsCode, "Not found: de gevraagde resource kan niet gevonden worden.", HttpStatusCode.NotFound);
				Auditor.Handle("InicioController.PostWaardeOverdracht", $"{httperror.message}\r\nHttpstatus : {HttpStatusCode.NotFound}", eEventClass.Error, fonds, versie, bsn, correlationId);
				HttpResponseMessage eresponse3 = Request.CreateResponse(HttpStatusCode.NotFound, httperror);
				eresponse3.Headers.Add("X-GENERATED-DATETIME", dateTime);
				eresponse3.Headers.Add("X-IMPLEMENTED-API-VERSION", "3.2.0"); //** VERSION
				eresponse3.Headers.Add("X-CORRELATION-ID", correlationId);
				return eresponse3;
			}
			// Any status other than OK or NotFound is reported as 500.
			if (wcDeelnemer.httpStatusCode != HttpStatusCode.OK)
			{
				Error httperror = new Error(fondsCode, "Internal JALMETRA API error.", HttpStatusCode.InternalServerError);
				Auditor.Handle("InicioController.PostWaardeOverdracht", $"{httperror.message}\r\nHttpstatus : {HttpStatusCode.InternalServerError}", eEventClass.Error, fonds, versie, bsn, correlationId);
				HttpResponseMessage eresponse4 = Request.CreateResponse(HttpStatusCode.InternalServerError, httperror);
				eresponse4.Headers.Add("X-GENERATED-DATETIME", dateTime);
				eresponse4.Headers.Add("X-IMPLEMENTED-API-VERSION", "3.2.0"); //** VERSION
				eresponse4.Headers.Add("X-CORRELATION-ID", correlationId);
				return eresponse4;
			}

			// Zoek inkomende of uitgaande deelneming.
			deelneming deelnemingQuery = null;

			// All participations are walked without breaking, so with duplicate numbers the last
			// match wins. Numbers compare as integers, so "007" and "7" are equal; a non-numeric or
			// out-of-range number in the body matches none.
			foreach (deelneming d in wcDeelnemer.deelnemer.deelnemingen)
			{
				// The participation number is taken from the side that matches the role.
				if (rol == eRol.OntvangendFonds)
				{
					// Parsing happens on every iteration; a body number such as "abc" fails
					// TryParse, so nothing matches and the 404 below follows.
					if (int.TryParse(request.OntvangendFonds.Deelneming.Deelnemingnummer, out int nummer) && Convert.ToInt32(d.deelnemingnummer) == nummer)
					{
						deelnemingQuery = d;
					}
				}
				else if (rol == eRol.UitgaandFonds)
				{
					if (int.TryParse(request.UitgaandFonds.Deelneming.Deelnemingnummer, out int nummer) && Convert.ToInt32(d.deelnemingnummer) == nummer)
					{
						deelnemingQuery = d;
					}
				}
			}

			// No matching participation for the chosen side gives 404.
			if (deelnemingQuery == null)
			{
				Error httperror = new Error(fondsCode, "Not found: de gevraagde resource kan niet gevonden worden.", HttpStatusCode.NotFound);
				// Both Deelneming values were checked non-null during parsing, so this
				// interpolation cannot throw.
				Auditor.Handle("InicioController.PostWaardeOverdracht", $"Polis #{request.UitgaandFonds.Deelneming.Deelnemingnummer} ontbreekt in WC.\r\nHttpstatus : {HttpStatusCode.NotFound}", eEventClass.Error, fonds, versie, bsn, correlationId);
				HttpResponseMessage eresponse5 = Request.CreateResponse(HttpStatusCode.NotFound, httperror);
				eresponse5.Headers.Add("X-GENERATED-DATETIME", dateTime);
				eresponse5.Headers.Add("X-IMPLEMENTED-API-VERSION", "3.2.0"); //** VERSION
				eresponse5.Headers.Add("X-CORRELATION-ID", correlationId);
				return eresponse5;
			}


			// Stuur Waardeoverdracht melding naar Wings
			if (rol == eRol.OntvangendFonds)
			{
				// Stuur Waardeoverdrachtacceptatie (inkomende wo) naar WO Wings.
				HttpStatusCode httpStatus1 = wcAanroep.InkomendeWaardeOverdrachtAcceptatie(request, body, correlationId);
				// Any non-OK answer from the inbound acceptance call becomes 500 with a generic
				// message; the audit is written as a warning.
				if (httpStatus1 != HttpStatusCode.OK)
				{
					Error httperror = new Error(fondsCode, "Fout interne verwerking.", HttpStatusCode.InternalServerError);
					Auditor.Handle("InicioController.PostWaardeOverdracht", $"Fout in communicatie van BSGPIVT naar WC (Json data probleem?).\r\nHttpstatus : {HttpStatusCode.InternalServerError}", eEventClass.Warning, fonds, versie, bsn, correlationId);
					HttpResponseMessage eresponse8 = Request.CreateResponse(HttpStatusCode.InternalServerError, httperror);
					eresponse8.Headers.Add("X-GENERATED-DATETIME", dateTime);
					eresponse8.Headers.Add("X-IMPLEMENTED-API-VERSION", "3.2.0"); //** VERSION
					eresponse8.Headers.Add("X-CORRELATION-ID", correlationId);
					return eresponse8;
				}
				Auditor.Handle("InicioController.PostWaardeOverdracht", $"WOINAcceptatie verwerkt.\r\nHttpstatus : {HttpStatusCode.OK}", eEventClass.Information, fonds, versie, bsn, correlationId);
				// The response echoes the body's Burgerservicenummer with Akkoord and an empty
				// third field.
				WaardeoverdrachtAcceptatieResponse response9 = new WaardeoverdrachtAcceptatieResponse(request.Burgerservicenummer, "Akkoord", "");
				HttpResponseMessage eresponse9 = Request.CreateResponse(HttpStatusCode.OK, response9);
				eresponse9.Headers.Add("X-GENERATED-DATETIME", dateTime);
				eresponse9.Headers.Add("X-IMPLEMENTED-API-VERSION", "3.2.0"); //** VERSION
				eresponse9.Headers.Add("X-CORRELATION-ID", correlationId);
				return eresponse9;
			}

			// Stuur Waardeoverdrachtacceptatie (uitgaande wo) door.
			HttpStatusCode httpStatus2 = wcAanroep.UitgaandeWaardeOverdrachtAcceptatie(request, body, correlationId);
			// Only the sending role reaches this call, because the receiving role has already
			// returned. Any non-OK answer becomes 500.
			if (httpStatus2 != HttpStatusCode.OK)
			{
				Error httperror = new Error(fondsCode, "Internal API call failed.", HttpStatusCode.InternalServerError);
				Auditor.Handle("InicioController.PostWaardeOverdracht", $"Call naar PIVT service /api/pivt/wouitacc/{ request.UitgaandFonds.Deelneming.Deelnemingnummer}faalde.\r\nHttpstatus : {HttpStatusCode.InternalServerError}", eEventClass.Error, fonds, versie, bsn, correlationId);
				HttpResponseMessage eresponse10 = Request.CreateResponse(HttpStatusCode.InternalServerError, httperror);
				eresponse10.Headers.Add("X-GENERATED-DATETIME", dateTime);
				eresponse10.Headers.Add("X-IMPLEMENTED-API-VERSION", "3.2.0"); //** VERSION
				eresponse10.Headers.Add("X-CORRELATION-ID", correlationId);
				return eresponse10;
			}


			// Same acceptance body as the receiving branch.
			WaardeoverdrachtAcceptatieResponse response = new WaardeoverdrachtAcceptatieResponse(request.Burgerservicenummer, "Akkoord", "");
			Auditor.Handle("InicioController.PostWaardeOverdracht", $"Waardeoverdracht akkoord.\r\nHttpstatus : {HttpStatusCode.OK}", eEventClass.Information, fonds, versie, bsn, correlationId);
			HttpResponseMessage eresponse11 = Request.CreateResponse(HttpStatusCode.OK, response);
			eresponse11.Headers.Add("X-GENERATED-DATETIME", dateTime);
			eresponse11.Headers.Add("X-IMPLEMENTED-API-VERSION", "3.2.0"); //** VERSION
			eresponse11.Headers.Add("X-CORRELATION-ID", correlationId);
			return eresponse11;
		}

		#endregion GetWaardeoverdrachtsaanvraag

		#region GetPong

		/// <summary>
		/// Health check that needs no scope. It checks availability and the URL version, then pings
		/// both internal clients in order; the first failure skips the rest through the success
		/// flag.
		/// </summary>
		[Route("api/inicio/{fonds}/{versie}/ping")]
		[AllowAnonymous]
		[HttpGet]
		public HttpResponseMessage GetPong(string fonds, string versie)
		{
			// Replaced on every path, because the version or ping failures build their own
			// response and success builds the pong.
			HttpResponseMessage response = new HttpResponseMessage();
			HttpStatusCode httpStatusCode = HttpStatusCode.BadRequest;

			// De bodytekst wordt alvast voorzien van fondscode.
			string fondsCode = AlgemeneVerwerking.uNummer(fonds);

			// Zet standaardprotocol.
			string dateTime = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ");

			// Haal headers op.
			string impApiVersion = AlgemeneVerwerking.ZoekHeader(Request, "X-IMPLEMENTED-API-VERSION");
			string correlationId = AlgemeneVerwerking.ZoekHeader(Request, "X-CORRELATION-ID");

			// De bodytekst wordt alvast voorzien van fondscode.
			Error bodyMessage = new Error(fondsCode, "", (int)httpStatusCode);
			// The message stays empty until every check has passed.
			Pong pong = new Pong(String.Empty);

			// Cleared by the version check or by either ping failure; it decides whether the next
			// step runs.
			bool success = true;

			// No bsn is read here, so the header version takes that audit argument.
			Auditor.Handle("InicioController.GetPong", "Ping ontvangen", eEventClass.Information, fonds, versie, impApiVersion, correlationId);

			// Kijk of de API onderhoud wordt uitgevoerd.
			if (!AlgemeneVerwerking.serviceIsAvailable(fonds))
			{
				// Returns before any ping, so an unavailable fund never contacts the internal
				// clients.
				httpStatusCode = HttpStatusCode.ServiceUnavailable;
				bodyMessage.message = "Service Unavailable: The server is currently unable to handle the request due to a temporary overload or scheduled maintenance, which will likely be alleviated after some delay.";
				bodyMessage.code = (int)HttpStatusCode.ServiceUnavailable;
				response = Request.CreateResponse(httpStatusCode, bodyMessage);
				response.Headers.Add("X-GENERATED-DATETIME", dateTime);
				response.Headers.Add("X-IMPLEMENTED-API-VERSION", "3.2.0"); //** VERSION
				response.Headers.Add("X-CORRELATION-ID", correlationId);

				return response;
			}

			// Valideer de versie in de URl.
			if (AlgemeneVerwerking.urlVersionInvalid(versie))
			{
				// Unlike the other actions, the response is built here directly, and both pings
				// are skipped.
				bodyMessage.message = "Versie in de URI is niet juist";
				bodyMessage.code = (int)httpStatusCode;
				response = Request.CreateResponse(httpStatusCode, bodyMessage);
				success = false;
			}

			// Reached only when the version is valid.
			if (success)
			{
				// Ping de interne API (WingsServices).
				WSAanroep wsaRoep = new WSAanroep();
				// Any status other than OK counts as failure.
				HttpStatusCode httpStatus = wsaRoep.WingsServicesPing();
				if (httpStatus != HttpStatusCode.OK)
				{
					httpStatusCode = HttpStatusCode.InternalServerError;
					bodyMessage.message = "Er is geen contact met de interne API (WingsServices).";
					bodyMessage.code = (int)httpStatusCode;
					response = Request.CreateResponse(httpStatusCode, bodyMessage);
					success = false;
				}
			}

			if (success)
			{
				// Ping de interne API (WingsConnect).
				WCAanroep wcAanroep = new WCAanroep();
				// Runs only when the first ping succeeded, so at most one failure message is
				// reported.
				HttpStatusCode httpStatus = wcAanroep.WingsConnectPing();
				if (httpStatus != HttpStatusCode.OK)
				{
					httpStatusCode = HttpStatusCode.InternalServerError;
					bodyMessage.message = "Er is geen contact met de interne API (WingsConnect).";
					bodyMessage.code = (int)httpStatusCode;
					response = Request.CreateResponse(httpStatusCode, bodyMessage);
					success = false;
				}
			}


			// Only when both pings answered OK.
			if (success)
			{
				httpStatusCode = HttpStatusCode.OK;
				pong.message = "pong";
				// Empty strings are passed for the audit fields that carry version and correlation
				// data elsewhere in this action.
				Auditor.Handle("InicioController.GetPong", "Pong geretourneerd", eEventClass.Information, fonds, versie, "", "");
				response = Request.CreateResponse(httpStatusCode, pong);
			}

			// Headers are added to whichever response the last step built, whether it is an error
			// or the pong.
			response.Headers.Add("X-GENERATED-DATETIME", dateTime);
			response.Headers.Add("X-IMPLEMENTED-API-VERSION", "3.2.0"); //** VERSION
			response.Headers.Add("X-CORRELATION-ID", correlationId);
            
			return response;
		}
		#endregion GetPong

	}
	#endregion COntroller
}
