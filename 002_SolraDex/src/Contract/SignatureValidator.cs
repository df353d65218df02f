using SolraDex.TsBus;

namespace SolraDex.Contract
{
    public class SignatureValidator
    {
        public VerifySignOutcome Verify(SenderInfo sInfo, ContractParameters contract)
        {
            // 1) crea i dati dell'header del messaggio xml
            IHeadMessageBuilder header = new VerySignHeadBuilder();
            header.SetMessage(sInfo.CustomerName, sInfo.ApplicationCaller);

            MessageHead requestHeader = header.Head;

            // 2) crea il body del messaggio xml di richiesta
            VerifySignBody requestBody = VerySignBodyBuilder.BuildBody(contract);

            // 3) invia il messaggio al bus di TS e acquisisce la risposta
            VerifySignOutcome outcome = TsBusMessageSender<VerifySignBody, VerifySignOutcome>.Send(requestHeader, requestBody, sInfo.ProductPwd);
            return outcome;
        }
    }
}
