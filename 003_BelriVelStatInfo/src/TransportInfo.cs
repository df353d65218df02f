/*
 * Transport header of the report: encryption mode, key id, and key and block sizes as attributes,
 * plus the communication data. The constructor describes an unencrypted send and builds the child
 * CommunicationInfo, so a fresh report starts with a complete default transport section. Crypt is
 * written by member name, for example Crypt="AES". Nothing here ties the key fields to the chosen
 * mode.
 */
using BelriVel.StatInfo.Fwk;
using System.Xml.Serialization;

namespace BelriVel.StatInfo
{
    /// <summary>
    /// Information pertaining to the tranport of the statistical package.
    /// </summary>
    /// <remarks>
    /// <para>
    /// Based on this information, the TL-HAM Analyzer is able
    /// to open and read the XML file that contains the statistics being uploaded.
    /// </para>
    /// <para>
    /// If the the statistics are encrypted, the encryption
    /// mechanism as well as the key are cited using the this
    /// class. Once the data has been deciphered, the Analyzer
    /// will consume it.
    /// </para>
    /// <para>
    /// In any moment, there is only one communication. The history
    /// of all previous communications is retained in the Analyzer 
    /// application, such as who sent what information or the 
    /// messages replies and responses from the Analyzer.
    /// </para>
    /// </remarks>
    public class TransportInfo
    {

        public TransportInfo()
        {
            // The defaults describe plain output: Crypt None, key id 'empty' and both sizes
            // 'Default'. A caller that switches Crypt also sets KeyId and the sizes itself, since
            // nothing updates them automatically.
            Crypt = CryptMode.None;
            KeyId = "empty";
            KeySize = "Default";
            BlockSize = "Default";
            Communication = new CommunicationInfo();
        }

        #region Proprietà

        /// <summary>
        /// Specifies the type of data protection applied to the message.
        /// </summary>
        [XmlAttribute]
        public CryptMode Crypt { get; set; }

        /// <summary>
        /// Identifies the key being used to cipher the message using 
        /// the encryption mechanism specified in the Crypt property.
        /// </summary>
        [XmlAttribute]
        public string KeyId { get; set; }

        /// <summary>
        /// Kept as a string, so it can hold a number or the word Default. Nothing checks it against
        /// the Crypt mode.
        /// </summary>
        [XmlAttribute]
        public string KeySize { get; set; }

        /// <summary>
        /// Same free-text rule as KeySize. It starts as 'Default' and is written on every Transport
        /// element.
        /// </summary>
        [XmlAttribute]
        public string BlockSize { get; set; }

        /// <summary>
        /// Transfer and response information.
        /// </summary>
        public CommunicationInfo Communication { get; set; }

        #endregion

        #region Tipi annidati
        /// <summary>
        /// Specifies the type of protection being applied to the data 
        /// being transfered from the client to the Analyzer.
        /// </summary>
        public enum CryptMode
        {
          
            /// <summary>
            /// The message is not cyphered.
            /// </summary>
            None,

            /// <summary>
            /// The message is ciphered using the AES algorithm.
            /// </summary>
            AES,

            /// <summary>
            /// The message is ciphered using the RSA algorithm.
            /// </summary>
            RSA
        }

        #endregion
    }
}
