using System.Configuration;

namespace BelriVel.StatInfo.Log
{
    public class ConfigReader
    {
        /// <summary>
        /// Legge il valore della chiave desiderata
        /// </summary>
        /// <param name="name">Il nome della chiave</param>
        /// <returns>Il valore corrispondente alla chiave richiesta</returns>
        public static string ReadPar(string name)
        {
            // Null when the key is not present in appSettings.
            return ConfigurationManager.AppSettings[name];
        }

        /// <summary>
        /// Legge il valore corrispondente della chiave specificata ed effettua la conversione in bool
        /// </summary>
        /// <param name="name">Nome della chiave</param>
        /// <returns>Il valore bool corrispondente alla chiave richiesta</returns>
        public static bool ReadBoolPar(string name)
        {
            string val = ReadPar(name);
            if (string.IsNullOrEmpty(val))
            {
                return false;
            }

            bool valOut;

            bool parseSucceeded = bool.TryParse(val, out valOut);
            if (parseSucceeded)
            {
                return valOut;
            }
            else
            {
                return false;
            }
        }
    }
}
