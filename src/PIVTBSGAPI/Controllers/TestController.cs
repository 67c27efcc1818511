/*
 * Replies with a fixed test message and the caller's client_id claim as JSON, auditing success as
 * Information; any exception is audited as Error and returned as a JSON error body.
 */
using Common;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Security.Claims;
using System.Web;
using System.Web.Http;

namespace PIVTBSGAPI.Controllers
{
	[Route("api/test")]
	public class TestController : ApiController
	{

		// GET api/test
		public IHttpActionResult Get()
		{
			try
			{
				ClaimsPrincipal pPrincipal = User as ClaimsPrincipal;
				string uResult = "OK computer";
				// A caller without a ClaimsPrincipal or a client_id claim makes this throw,
				// sending control to the catch block.
				string uClientID = pPrincipal.FindFirst("client_id").Value;

				Auditor.Handle(
					"TestController.Get",
					uResult,
					eEventClass.Information,
					uClientID);

				return Json(new
				{
					testResponse = "OK computer",
					clientID = pPrincipal.FindFirst("client_id").Value
				});
			}
			catch (Exception exc)
			{
				Auditor.Handle(
					"TestController.Get",
					exc.Message + "\r\n" + exc.StackTrace,
					eEventClass.Error);

				return Json(new
				{
					error = exc.Message
				});
			}
		}

	}
}
