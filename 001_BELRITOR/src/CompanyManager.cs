using System;
using System.Collections.Generic;

namespace BELRITOR
{
	/// <summary>
	/// Classe con i dati dell'installazione e di tutte le sue aziende
	/// </summary>
	class CompanyManager
	{
		/// <summary>
		/// Costruttore della classe: legge l'installazione e le aziende 0, 1, 2, ... finché la
		/// libreria ne trova
		/// </summary>
		public CompanyManager()
		{
			InstData = new InstData();
			ListCompanyData = new List<CompanyData>();

			try
			{
				for (Int16 index = 0; ; index++)
				{
					CompanyData companyData = new CompanyData();
					if (!companyData.Read(index))
						break;

					ListCompanyData.Add(companyData);
				}
			}
			catch (Exception err)
			{
				// As in InstData, a failed native read is logged; the companies read so far stay.
				BelriVel.StatInfo.Log.Singleton<BelriVel.StatInfo.Log.LogWriter>.Instance.Write("Eccezione rilevata in lettura dati CompanyData :");
				BelriVel.StatInfo.Log.Singleton<BelriVel.StatInfo.Log.LogWriter>.Instance.Write(err.Message);
			}
		}

		/// <summary>
		/// Dati dell'installazione
		/// </summary>
		public InstData InstData { get; private set; }

		/// <summary>
		/// Dati delle aziende, nell'ordine della libreria
		/// </summary>
		public List<CompanyData> ListCompanyData { get; private set; }
	}
}
