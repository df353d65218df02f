/*
 * Statistics section. Counters is created by the constructor, while Usage and Custom stay null, so
 * their elements appear only after the caller assigns them.
 */
using System.Xml.Serialization;

namespace BelriVel.StatInfo
{
    /// <summary>
    /// Informazioni statistiche raggruppate nel contenitore Stats.
    ///     <list type="bullet">
    ///         <item>Figli: Counters, Custom, Usage</item>
    ///     </list>
    /// </summary>
    public class StatsInfo
    {
        public StatsInfo()
        {
            Counters = new CountersInfo();
        }

        #region Proprietà

        public CountersInfo Counters { get; set; }

        public UsageInfo Usage { get; set; }

        public CustomExtension Custom { get; set; } 

        #endregion

    }
}
