using System;

namespace BelriVel.StatInfo.DTO
{
    /// <summary>
    /// Esercizio (attività) di un'azienda, copiato in un elemento Activity di CompanyCustomInfo.
    /// </summary>
    public class ActivityDTO
    {
        public string ActivityId { get; set; }
        public int Year { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string AccountingState { get; set; }
        public string AccountingType { get; set; }
        public string WharehouseState { get; set; }
    }
}
