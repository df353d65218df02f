namespace BelriVel.StatInfo.DTO
{
    /// <summary>
    /// Classe che si occupa di tenere informazione relative al software
    /// </summary>
    public class SWDTO
    {
        /// <summary>
        /// Costruttore della classe
        /// </summary>
        public SWDTO()
        {
            //Messe queste righe per evitare valori null nello xml
            this.OS = "?";
            // These assignments go through the setters, so each field starts as "?" and is never
            // null.
            this.OSVersion = "?";
            this.OSArchitecture = "?";
            this.OfficeVersion = "?";
            this.OfficeBuild = "?";
        }
        private string _os;
        /// <summary>
        /// Descrizione del sistema operativo (e.g. Microsoft Windows 10 Professionale)
        /// </summary>
        public string OS
        {
            get
            {
                return _os;
            }
            set
            {
                // Null or empty becomes "?". The OS description is otherwise stored as given.
                if (string.IsNullOrEmpty(value))
                {
                    _os = "?";
                }
                else
                {
                    _os = value;
                }
            }
        }
        private string _osVersion;
        /// <summary>
        /// Versione del sistema operativo (e.g. 10.0.19043 Compilazione 19043)
        /// </summary>
        public string OSVersion
        {
            get
            {
                return _osVersion;
            }

            set
            {
                // Null or empty becomes "?". The version is kept as free text and is never parsed.
                if (string.IsNullOrEmpty(value))
                {
                    _osVersion = "?";
                }
                else
                {
                    _osVersion = value;
                }
            }
        }
        private string _osArchitecture;
        /// <summary>
        /// Architettura del sistema operativo (e.g. x64)
        /// </summary>
        public string OSArchitecture
        {
            get
            {
                return _osArchitecture;
            }
            set
            {
                // Null or empty becomes "?".
                if (string.IsNullOrEmpty(value))
                {
                    _osArchitecture = "?";
                }
                else
                {
                    _osArchitecture = value;
                }
            }
        }
        private string _officeVersion;
        /// <summary>
        /// Versione di Microsoft Office (e.g. 16.0.14430.20174)
        /// </summary>
        public string OfficeVersion
        {
            get
            {
                return _officeVersion;
            }

            set
            {
                // Null or empty becomes "?", for example when Office is not installed or not
                // detected.
                if (string.IsNullOrEmpty(value))
                {
                    _officeVersion = "?";
                }
                else
                {
                    _officeVersion = value;
                }
            }
        }

        private string _officeBuild;
        /// <summary>
        /// Build di Microsoft Office to Click-To-Run o MSI (e.g. Click-To-Run 64 Bit - canale corrente)
        /// </summary>
        public string OfficeBuild
        {
            get
            {
                return _officeBuild;
            }

            set
            {
                // Null or empty becomes "?". The build description is free text.
                if (string.IsNullOrEmpty(value))
                {
                    _officeBuild = "?";
                }
                else
                {
                    _officeBuild = value;
                }
            }
        }
    }
}
