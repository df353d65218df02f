namespace BelriVel.StatInfo.DTO
{
    /// <summary>
    /// Records who accepted the privacy notice. Its setters do not normalise input, so only the
    /// constructor defaults guarantee non-null text.
    /// </summary>
    public class AccettazioneInformativaDTO
    {
        /// <summary>
        /// Costrutturore della <see cref="AccettazioneInformativaDTO"/>
        /// </summary>
        public AccettazioneInformativaDTO()
        {
            // "?" marks unknown users and computer. Assigning null later is stored as null.
            UtenteWindows = "?";
            Computer = "?";
            UtenteApplicativo = "?";
            // 1970-01-01 marks "no acceptance recorded" instead of DateTime.MinValue.
            Data= new System.DateTime(1970,1,1);
        }
        /// <summary>
        /// Data di accettazione dell'informativa
        /// </summary>
        public System.DateTime Data { get; set; }
        /// <summary>
        /// Utente che ha accettato l'informativa in EasyApp.
        /// </summary>
        public string UtenteApplicativo { get; set; }
        /// <summary>
        /// Utente che ha accettato l'informativa con il client Windows di TSExplorer.
        /// </summary>
        public string UtenteWindows { get; set; }
        /// <summary>
        /// Computer sul quale è stata accettata l'informattiva tramite il client Windows di TSExlporer.
        /// </summary>
        public string Computer { get; set; }
    }

}
