using System;
using System.Linq;
using BelriVel.StatInfo.Response;

namespace BELRITOR
{
	/// <summary>
	/// Avvio del programma: legge l'installazione e le aziende e invia le statistiche
	/// </summary>
	class Program
	{
		/// <returns>0 se l'invio è stato eseguito e il servizio lo ha accettato, altrimenti 1</returns>
		static int Main(string[] args)
		{
			StatManager statManager = new StatManager(new CompanyManager());

			BaseResponse response;
			int ret = statManager.SendStatistics(out response);
			Console.WriteLine("Esito invio: {0}", ret);

			if (response is CorrectMessageResponse)
			{
				CorrectMessageResponse correct = (CorrectMessageResponse)response;
				var results = correct.Transport?.Communication?.Messages?.FirstOrDefault()?.Body?.Results;
				foreach (ResultResponse result in results ?? Enumerable.Empty<ResultResponse>())
					Console.WriteLine("Risultato {0}: {1}", result.Code, result.Description);
			}
			else if (response is UncorrectMessageResponse)
			{
				UncorrectMessageResponse error = (UncorrectMessageResponse)response;
				Console.WriteLine("Errore {0}: {1} (ticket {2})", error.Error, error.Message, error.Ticket);
			}
			else if (response is UnknownResponse)
			{
				UnknownResponse unknown = (UnknownResponse)response;
				Console.WriteLine("Invio non riuscito: {0}", unknown.Exc != null ? unknown.Exc.Message : unknown.Content);
			}

			return ret == 0 && response != null && response.IsSuccess() ? 0 : 1;
		}
	}
}
