/*
 * Gathers customizations as three lists of scripts, programs and menu-run executables, all created
 * empty.
 */
using System.Collections.Generic;

namespace BelriVel.StatInfo.DTO
{
    public class CustomizationDTO
    {
        /// <summary>
        /// True when any list has an entry; every list must be non-null, else Count throws.
        /// </summary>
        public bool HasCustomizations()
        {
            return CustomScripts.Count > 0 || CustomPrograms.Count > 0 || CustomExeRunFromMenu.Count > 0;
        }
        public CustomizationDTO()
        {
            CustomScripts = new List<ScriptDTO>();
            CustomPrograms = new List<ProgramDTO>();
            CustomExeRunFromMenu = new List<ExternalProgramDTO>();
        }
        public List<ScriptDTO> CustomScripts { get; set; }
        public List<ProgramDTO> CustomPrograms { get; set; }
        public List<ExternalProgramDTO> CustomExeRunFromMenu { get; set; }
    }
}
