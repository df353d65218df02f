/*
 * Pairs an executable name with a description, listed in CustomizationDTO.CustomExeRunFromMenu.
 */
namespace BelriVel.StatInfo.DTO
{
    public class ExternalProgramDTO
    {
        public string ExeName { get; set; }
        public string Description { get; set; }
    }
}
