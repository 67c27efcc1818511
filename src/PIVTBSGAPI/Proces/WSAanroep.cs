/*
 * Requests pension calculations from a remote service whose base URL is held in the
 * ServerWingsServices app setting, and translates the replies into result objects for the API.
 * Every call follows the same path: fill a geb-record from the caller's request, serialize it to
 * JSON, POST it, read the reply body and deserialize it back into the same record type. The reply
 * then becomes an error code or a result object. Failures inside the HTTP part are logged through
 * Auditor.Handle and reported as code 500 instead of being thrown. Input parsing happens before
 * the try block, so bad input still throws to the caller.
 */
using System;
using System.Net;
using System.Text;
using System.Configuration;
using System.IO;

using Common;
using PIVTBSGAPI.Models;

using Newtonsoft.Json;

namespace PIVTBSGAPI.Proces
{
    public class WSAanroep
    {
        /// <summary>
        /// Sends a GET to the ping path and returns the status code the service answered with. Any
        /// exception is logged and turned into InternalServerError, so callers see one value for
        /// both an unreachable host and a failing server.
        /// </summary>
        public HttpStatusCode WingsServicesPing()
        {
            try
            {
                HttpWebResponse httpResponse;
                // The setting and the path are joined without a separator check, so a trailing
                // slash in the setting yields a double slash in the URL.
                String url = ConfigurationManager.AppSettings["ServerWingsServices"] + "/api/Wings/Ping";
                var httpRequest = (HttpWebRequest)HttpWebRequest.Create(url);
                httpRequest.Method = "GET";

                // The using block disposes the response after only the status code has been read.
                using (httpResponse = (HttpWebResponse)httpRequest.GetResponse())
                {
                    return httpResponse.StatusCode;
                }
            }
            catch (Exception ex)
            {
                Auditor.Handle("WSAanroep.WingsServicesPing", ex.Message + "\r\n" + ex.StackTrace, eEventClass.systeem);
                return HttpStatusCode.InternalServerError;
            }
        }

        /// <summary>
        /// Builds a geb766 request from the fund code, BSN, policy number and calculation dates,
        /// then turns the reply into a WSContanteWaarde. On success the result holds either a DB or
        /// a DC object and cwErrorCode 0. Otherwise it holds a nonzero code and sometimes a
        /// message.
        /// </summary>
        public WSContanteWaarde ContanteWaardeWings(string fondscode, string bsn, string polis, ContanteWaardeRequest cwRequest, string pUnr)
        {
            WSContanteWaarde Result = new WSContanteWaarde();
            WSgeb766 sendWSgeb766 = new WSgeb766();
            WSgeb766 responseWSgeb766 = new WSgeb766();

            sendWSgeb766.geb766pivt_fonds = fondscode;
            // The BSN is padded to nine digits, so "12345678" becomes "012345678". A value that is
            // not numeric or does not fit an int throws here, outside the try, and is not audited.
            sendWSgeb766.geb766pivt_bsn = int.Parse(bsn).ToString("000000000");
            sendWSgeb766.geb766pivt_polis = int.Parse(polis);

            // Dates go through FormatDatum.WingsDatum before sending; the reply dates are
            // converted back with PivtDatum.
            sendWSgeb766.geb766pivt_berekeningsdatum = FormatDatum.WingsDatum(cwRequest.berekeningsdatum);
            sendWSgeb766.geb766pivt_scenariodatum = FormatDatum.WingsDatum(cwRequest.scenariodatum);

            //pUNr is fondscode voorzijde !
            if (cwRequest.ontvangendFondsCode == pUnr)
            {
                // The marker is "I" only when the receiving fund code equals pUnr exactly
                // (ordinal, case-sensitive). Otherwise it is a single space, not an empty string.
                sendWSgeb766.geb766pivt_soortwo = "I";      //intern
            }
            else
            {
                sendWSgeb766.geb766pivt_soortwo = " ";      //niet intern
            }

            try
            {
                String url = ConfigurationManager.AppSettings["ServerWingsServices"] + "/api/Wings/geb766pivt";
                // ContentLength must be the UTF-8 byte count, not the string length, because a
                // character such as "é" takes two bytes.
                var data = JsonConvert.SerializeObject(sendWSgeb766);
                byte[] dataStream = Encoding.UTF8.GetBytes(data);

                var httpRequest = (HttpWebRequest)HttpWebRequest.Create(url);
                httpRequest.Method = "POST";
                httpRequest.ContentType = "application/json";
                httpRequest.ContentLength = dataStream.Length;

                // The body is fully written and the stream closed before GetResponse is called,
                // since the request must be complete before a response can be read.
                using (Stream webStream = httpRequest.GetRequestStream())
                    webStream.Write(dataStream, 0, dataStream.Length);

                //retourdata body
                HttpWebResponse httpResponse = (HttpWebResponse)httpRequest.GetResponse();
                // Any status other than 200 is reported as 500 without reading the body.
                if (httpResponse.StatusCode != HttpStatusCode.OK) //HTTP 200
                {
                    //error 500
                    httpResponse.Close();
                    Result.cwErrorCode = 500;
                    return Result;
                }
                string result;
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    result = streamReader.ReadToEnd();
                }
                // If the reply has no WSS part, the next line throws, and the catch turns that
                // into code 500.
                responseWSgeb766 = JsonConvert.DeserializeObject<WSgeb766>(result);

                // The range 800 to 802 is inclusive. For example, 801 is passed through as
                // cwErrorCode with a fixed message, while 799 or 803 goes on to the switch below.
                if (responseWSgeb766.WSS.WSS_Error >= 800 && responseWSgeb766.WSS.WSS_Error <= 802)
                {
                    Result.cwErrorCode = responseWSgeb766.WSS.WSS_Error;
                    Result.cwMessage = "Er is iets mis gegaan met de interne API";
                    return Result;
                }

                // P, F and T map to the codes 880, 890 and 870. Any other value, including null,
                // leaves cwErrorCode as the new object holds it, with no payload.
                switch (responseWSgeb766.geb766pivt_mogelijk)
                {
                    case "P":
                        Result.cwErrorCode = 880;
                        break;
                    case "F":
                        Result.cwErrorCode = 890;
                        break;
                    case "T":
                        Result.cwErrorCode = 870;
                        break;
                    case "J":
                        // Only "U" gives the DB form. Every other type_regeling, including null,
                        // gives the DC form.
                        if (responseWSgeb766.geb766pivt_type_regeling == "U")
                        {
                            //Building DB-object
                            contanteWaardeDB cwDBResult = new contanteWaardeDB(responseWSgeb766);
                            Result.cwDBWings = cwDBResult;
                        }
                        else
                        {
                            //Building DC-object
                            contanteWaardeDC cwDCResult = new contanteWaardeDC(responseWSgeb766);
                            Result.cwDCWings = cwDCResult;
                        }
                        Result.cwErrorCode = 0;
                        break;
                }
                return Result;
            }
            catch (Exception ex)
            {
                // The audit entry carries the fund, BSN and policy as context. Unlike the offer
                // call, no message is set on the result.
                Auditor.Handle("WSAanroep.ContanteWaardeWings", ex.Message + "\r\n" + ex.StackTrace, eEventClass.systeem, fondscode, bsn, polis);
                Result.cwErrorCode = 500;
                return Result;
            }

        }


        //Offerte
        public WSOfferte OfferteWings(string fondscode, string bsn, OfferteRequest ofRequest)
        {
            // Builds a geb761 offer request from the transfer value and the old-age and partner
            // pension figures, then maps the reply into a WSOfferte using the same protocol and
            // status handling as the geb766 call.
            WSOfferte Result = new WSOfferte();
            WSgeb761 sendWSgeb761 = new WSgeb761();
            WSgeb761 responseWSgeb761 = new WSgeb761();

            sendWSgeb761.geb761pivt_fonds = fondscode;
            // deelnemingnummer is parsed as the policy number. A non-numeric value throws before
            // the try, just like the BSN.
            sendWSgeb761.geb761pivt_bsn = int.Parse(bsn).ToString("000000000");
            sendWSgeb761.geb761pivt_polis = int.Parse(ofRequest.deelnemingnummer);
            sendWSgeb761.geb761pivt_geboortedatum = FormatDatum.WingsDatum(ofRequest.geboortedatum);

            sendWSgeb761.geb761pivt_berekeningsdatum = FormatDatum.WingsDatum(ofRequest.berekeningsdatum);
            sendWSgeb761.geb761pivt_scenariodatum = FormatDatum.WingsDatum(ofRequest.scenariodatum);


            // Only the exact, case-sensitive "Regulier" gives "R"; any other text or null gives
            // "N".
            if (ofRequest.typeWaardeoverdracht == "Regulier")
                sendWSgeb761.geb761pivt_type_wo = "R";
            else
                sendWSgeb761.geb761pivt_type_wo = "N";



            sendWSgeb761.geb761pivt_cw_totaal = ofRequest.overdrachtswaarde;


            //OP
            if (ofRequest.ouderdomspensioenDB != null)
            {
                // With a DB pension its present value is sent as is. Otherwise the three DC parts
                // are added, for example 1000 + 200 + 300 = 1600. If both DB and DC are null, this
                // throws before the try.
                sendWSgeb761.geb761pivt_cw_op = ofRequest.ouderdomspensioenDB.contanteWaarde;
            }
            else
            {
                sendWSgeb761.geb761pivt_cw_op = ofRequest.ouderdomspensioenDC.contanteWaardeBeleggingsKapitaal + ofRequest.ouderdomspensioenDC.contanteWaardeGarantieKapitaal +
                    ofRequest.ouderdomspensioenDC.contanteWaardeVerzekerdeAanspraken;
            }

            //NP
            sendWSgeb761.geb761pivt_cw_np = ofRequest.partnerpensioen.contanteWaarde;
            // partnerpensioen is read without a null check, so a request without it throws here.
            sendWSgeb761.geb761pivt_achterb_bpp = ofRequest.partnerpensioen.somAchterblijvendBpp;

            //OP - DC planCharacteristics
            if (ofRequest.ouderdomspensioenDC != null)
            {
                // The DC breakdown is also sent separately, and zeros are sent when there is no DC
                // pension.
                sendWSgeb761.geb761pivt_cw_dc_beleggingsk = ofRequest.ouderdomspensioenDC.contanteWaardeBeleggingsKapitaal;
                sendWSgeb761.geb761pivt_cw_dc_garantiek = ofRequest.ouderdomspensioenDC.contanteWaardeGarantieKapitaal;
                sendWSgeb761.geb761pivt_cw_dc_verzekerdk = ofRequest.ouderdomspensioenDC.contanteWaardeVerzekerdeAanspraken;
            }
            else
            {
                sendWSgeb761.geb761pivt_cw_dc_beleggingsk = 0;
                sendWSgeb761.geb761pivt_cw_dc_garantiek = 0;
                sendWSgeb761.geb761pivt_cw_dc_verzekerdk = 0;
            }

            try
            {
                //connect with Wings Services
                String url = ConfigurationManager.AppSettings["ServerWingsServices"] + "/api/Wings/geb761pivt";
                // Serialization, byte length and posting work as in the geb766 call, with only the
                // path and record type differing.
                var data = JsonConvert.SerializeObject(sendWSgeb761);
                byte[] dataStream = Encoding.UTF8.GetBytes(data);

                var httpRequest = (HttpWebRequest)HttpWebRequest.Create(url);
                httpRequest.Method = "POST";
                httpRequest.ContentType = "application/json";
                httpRequest.ContentLength = dataStream.Length;

                //add content
                using (Stream webStream = httpRequest.GetRequestStream())
                    webStream.Write(dataStream, 0, dataStream.Length);

                //retourdata body
                HttpWebResponse httpResponse = (HttpWebResponse)httpRequest.GetResponse();
                // Any status other than 200 is reported as 500 without reading the body.
                if (httpResponse.StatusCode != HttpStatusCode.OK) //HTTP 200
                {
                    //error 500
                    httpResponse.Close();
                    Result.ofErrorCode = 500;
                    return Result;
                }
                string result;
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    result = streamReader.ReadToEnd();
                }

                //retourdata object
                responseWSgeb761 = JsonConvert.DeserializeObject<WSgeb761>(result);

                // The range 800 to 802 is inclusive. Codes in it are passed through with a fixed
                // message and stop further mapping.
                if (responseWSgeb761.WSS.WSS_Error >= 800 && responseWSgeb761.WSS.WSS_Error <= 802)
                {
                    Result.ofErrorCode = responseWSgeb761.WSS.WSS_Error;
                    Result.ofMessage = "Er is iets mis gegaan met de interne API";
                    return Result;
                }

                // P, F and T map to the codes 880, 890 and 870. Other values leave ofErrorCode as
                // the new object holds it.
                switch (responseWSgeb761.geb761pivt_mogelijk)
                {
                    case "P":
                        Result.ofErrorCode = 880;
                        break;
                    case "F":
                        Result.ofErrorCode = 890;
                        break;
                    case "T":
                        Result.ofErrorCode = 870;
                        break;
                    case "J":
                        // "U" builds OfferteDB; every other type_regeling builds OfferteDC.
                        if (responseWSgeb761.geb761pivt_type_regeling == "U")
                        {
                            //Building DB-object
                            OfferteDB ofDBResult = new OfferteDB(responseWSgeb761);
                            Result.ofDBWings = ofDBResult;
                        }
                        else
                        {
                            //Building DC-object
                            OfferteDC ofDCResult = new OfferteDC(responseWSgeb761);
                            Result.ofDCWings = ofDCResult;
                        }
                        Result.ofErrorCode = 0;
                        break;
                }
                return Result;
            }
            catch (Exception ex)
            {
                // Here the exception text is also copied into ofMessage, so the caller sees the
                // error message.
                Auditor.Handle("WSAanroep.OfferteWings", ex.Message + "\r\n" + ex.StackTrace, eEventClass.systeem, fondscode, bsn);
                Result.ofErrorCode = 500;
                Result.ofMessage = ex.Message;
                return Result;
            }
        }
    }
}
