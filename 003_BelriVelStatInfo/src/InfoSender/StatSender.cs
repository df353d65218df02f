/*
 * Sends a statistics message to the statistics service: the info document (a BagInfo whose uuid is
 * the key) and the message, both written by Fwk.Serializer, go in one multipart/form-data post, as
 * the parts info and data, to the address in the appSettings key StatServiceUrl.
 */
using System;
using System.Net.Http;
using System.Text;
using BelriVel.StatInfo;
using BelriVel.StatInfo.Fwk;
using BelriVel.StatInfo.Log;
using BelriVel.StatInfo.Response;

namespace BelriVel.InfoSender
{
    public class StatSender
    {
        /// <summary>
        /// Invia il messaggio di statistiche al servizio e ne legge la risposta.
        /// </summary>
        /// <param name="key">Identificativo dell'installazione (uuid del documento info)</param>
        /// <param name="message">Messaggio di statistiche</param>
        /// <param name="response">OUT - Risposta del servizio, o UnknownResponse con l'eccezione se non ne arriva</param>
        /// <returns>-1 = nessuna risposta dal servizio; 0 = risposta ricevuta</returns>
        public int Send(string key, StatisticMessage message, out BaseResponse response)
        {
            try
            {
                using (HttpClient client = new HttpClient())
                using (MultipartFormDataContent content = new MultipartFormDataContent())
                {
                    content.Add(new StringContent(Serializer<BagInfo>.Serialize(new BagInfo(key)), Encoding.UTF8, "text/xml"), "info");
                    content.Add(new StringContent(Serializer<StatisticMessage>.Serialize(message), Encoding.UTF8, "text/xml"), "data");
                    HttpResponseMessage reply = client.PostAsync(ConfigReader.ReadPar("StatServiceUrl"), content).GetAwaiter().GetResult();
                    reply.EnsureSuccessStatusCode();
                    response = ResponseSerializer.DeserializeResponse(reply.Content.ReadAsStringAsync().GetAwaiter().GetResult());
                    return 0;
                }
            }
            catch (Exception e)
            {
                Singleton<LogWriter>.Instance.Write("StatSender.Send", e);
                response = new UnknownResponse(null, e);
                return -1;
            }
        }
    }
}
