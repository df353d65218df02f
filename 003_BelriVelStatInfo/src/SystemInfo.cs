/*
 * System section of a sender: the Network list of client machines, built in the constructor, plus
 * an optional custom extension that stays null and unwritten until set.
 */
using System.Xml.Serialization;
using BelriVel.StatInfo.Fwk;

namespace BelriVel.StatInfo
{
    /// <summary>
    /// Informazioni sul client di elaborazione e sulla cache di rete.
    /// </summary>
    /// <remarks>
    /// Parente <see cref="SenderInfo"/>.
    /// </remarks>
    public class SystemInfo
    {
        public SystemInfo()
        {
            Network = new NetworkInfo();
        }

        #region Proprietà

        public NetworkInfo Network { get; set; }

        public CustomExtension Custom { get; set; } 
        #endregion

    }
}
