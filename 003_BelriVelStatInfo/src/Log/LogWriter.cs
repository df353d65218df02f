using System;
using System.IO;

namespace BelriVel.StatInfo.Log
{
    /// <summary>
    /// Specializzazione di BaseLogWriter che specifica la posizione della cartella stat.log
    /// </summary>
    public class LogWriter : BaseLogWriter
    {
        /// <summary>
        /// The log lives at ...\BelriVel\BelriVel.StatInfo\stat.log under the shared application data
        /// folder.
        /// </summary>
        public LogWriter()
            : base(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                                       @"BelriVel\BelriVel.StatInfo\stat.log"))
        { 
            
        }
    }
}
