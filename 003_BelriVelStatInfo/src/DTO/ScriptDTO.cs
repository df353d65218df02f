/*
 * Holds PersId and ClassName strings; CustomizationDTO.CustomScripts lists these entries.
 */
namespace BelriVel.StatInfo.DTO
{
    public class ScriptDTO
    {
        public string PersId { get; set; }
        public string ClassName { get; set; }
    }
}
