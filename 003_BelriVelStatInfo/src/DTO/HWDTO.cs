namespace BelriVel.StatInfo.DTO
{
    /// <summary>
    /// Classe nella quale vengono tenuti i dati dell'hardware
    /// </summary>
    public class HWDTO
    {
        /// <summary>
        /// Costruttore della classe
        /// </summary>
        public HWDTO()
        {
            //Messo per evitare valori null sullo XML di invio
            this.ProcessorDescription = "?";
            // Each assignment goes through the property setter, so every field starts as "?"
            // rather than null.
            this.Core = "?";
            this.LogicProcessor = "?";
            this.RAM = "?";
            this.Display = "?";
            this.DisplayMode = "?";
        }
        private string _processorDescription;
        /// <summary>
        /// Descrizione del processore (e.g. Intel i7 10870H)
        /// </summary>
        public string ProcessorDescription
        {
            get
            {
                return _processorDescription;
            }

            set
            {
                // Null and empty both become "?". A value cannot be cleared back to null, and any
                // non-empty text, even whitespace, is stored unchanged.
                if (string.IsNullOrEmpty(value))
                {
                    _processorDescription = "?";
                }
                else
                {
                    _processorDescription = value;
                }
            }
        }
        /// <summary>
        /// Kept as a string rather than an int, so "?" can stand for an unknown core count.
        /// </summary>
        private string _core;
        /// <summary>
        /// Numero di core del processore (e.g. 8)
        /// </summary>
        public string Core
        {
            get
            {
                return _core;
            }

            set
            {
                // Same rule as every other text field here: null or empty becomes "?".
                if (string.IsNullOrEmpty(value))
                {
                    _core = "?";
                }
                else
                {
                    _core = value;
                }
            }
        }
        private string _logicProcessor { get; set; }

        /// <summary>
        /// Numero del processori logici (e.g. 16)
        /// </summary>
        public string LogicProcessor
        {
            get
            {
                return _logicProcessor;
            }

            set
            {
                // Null or empty becomes "?". Callers can pass a missing value without checking it
                // first.
                if (string.IsNullOrEmpty(value))
                {
                    _logicProcessor = "?";
                }
                else
                {
                    _logicProcessor = value;
                }
            }
        }
        /// <summary>
        /// Free text. The unit is whatever the collector puts in; nothing here checks or converts
        /// it.
        /// </summary>
        private string _ram;
        /// <summary>
        /// Ammontare della ram della macchina
        /// </summary>
        public string RAM
        {
            get
            {
                return _ram;
            }
            set
            {
                // Null or empty becomes "?", so the XML element is always present with a value.
                if (string.IsNullOrEmpty(value))
                {
                    _ram = "?";
                }
                else
                {
                    _ram = value;
                }
            }
        }
        private string _display;
        /// <summary>
        /// Dimensione (in pollici) del monitor (e.g. 15'')
        /// </summary>
        public string Display
        {
            get
            {
                return _display;
            }
            set
            {
                // Null or empty becomes "?". An undetected monitor size shows up as "?".
                if (string.IsNullOrEmpty(value))
                {
                    _display = "?";
                }
                else
                {
                    _display = value;
                }
            }
        }
        private string _displayMode;
        /// <summary>
        /// Risoluzione del monitor (e.g. 1920X1080)
        /// </summary>
        public string DisplayMode
        {
            get
            {
                return _displayMode;
            }

            set
            {
                // Null or empty becomes "?". Any other resolution text is stored exactly as given.
                if (string.IsNullOrEmpty(value))
                {
                    _displayMode = "?";
                }
                else
                {
                    _displayMode = value;
                }
            }
        }
    }
}
