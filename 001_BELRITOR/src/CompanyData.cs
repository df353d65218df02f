using System;
using System.Runtime.InteropServices;

namespace BELRITOR
{
	/// <summary>
	/// Classe con i dati di un'azienda: anagrafica, configurazione, anagrafiche e transazioni
	/// </summary>
	class CompanyData
	{
		/// <summary>
		/// Dichiarazione del metodo di lettura dati dell'azienda da C.
		/// </summary>
		/// <param name="index">indice dell'azienda (0, 1, 2, ...)</param>
		/// <returns>esito della lettura: 0 oltre l'ultima azienda</returns>
		[DllImport("SPWTHD32", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
		public static extern Int16 ReadCompanyData(Int16 index, IntPtr cust, IntPtr comp, IntPtr regi, IntPtr peri);

		/// <summary>
		/// Costruttore della classe
		/// </summary>
		public CompanyData()
		{
			CustData = new CustData();
			CompData = new CompData();
			RegiData = new RegiData();
			PeriData = new PeriData();
		}

		/// <summary>
		/// Legge i dati dell'azienda di indice index
		/// </summary>
		/// <param name="index">indice dell'azienda</param>
		/// <returns>true se l'azienda esiste ed è stata letta</returns>
		public bool Read(Int16 index)
		{
			if (ReadCompanyData(index, CustData.Struct, CompData.Struct, RegiData.Struct, PeriData.Struct) == 0)
				return false;

			// The native side fills the four blocks; the properties see the data only once each
			// record copies its block back.
			CustData.PtrToStruct(CustData.Struct);
			CompData.PtrToStruct(CompData.Struct);
			RegiData.PtrToStruct(RegiData.Struct);
			PeriData.PtrToStruct(PeriData.Struct);
			return true;
		}

		/// <summary>
		/// Property che restituisce il codice dell'azienda
		/// </summary>
		public string CodAzi { get { return CustData.CodAzi; } }

		public CustData CustData { get; private set; }

		public CompData CompData { get; private set; }

		public RegiData RegiData { get; private set; }

		public PeriData PeriData { get; private set; }
	}
}
