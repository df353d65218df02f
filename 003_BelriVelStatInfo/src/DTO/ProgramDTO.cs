/*
 * Describes one custom program entry as plain strings, listed in CustomizationDTO.CustomPrograms.
 */
namespace BelriVel.StatInfo.DTO
{
    public class ProgramDTO
    {
        /// <summary>
        /// Only these three start as "?"; the other five strings start null.
        /// </summary>
        public ProgramDTO()
        {
            ReportType = "?";
            ReportName = "?";
            UserParams = "?";
        }
        public string DllName { get; set; }
        public string Description { get; set; }
        public string Subvoce { get; set; }
        public string ProgramType { get; set; }
        public string ReportType { get; set; }
        public string ReportName { get; set; }
        public string Module { get; set; }
        public string UserParams { get; set; }
    }
}
