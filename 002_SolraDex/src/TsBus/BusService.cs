using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using SolraDex.TsBus.Sys;

namespace SolraDex.TsBus
{
    internal class BusSecurityClass
    {
        static string IV = "IV_PLACEHOLDER16";
        static string AesPassword = "AES_KEY_PLACEHOLDER_0123456789AB";

        /// <summary>
        ///  Performs the encryption using AES cryptografy
        /// </summary>
        /// <param name="clearData"></param>
        /// <param name="Key"></param>
        /// <param name="IV"></param>
        /// <returns></returns>
        static byte[] Encrypt(byte[] clearData, byte[] Key, byte[] IV)
        {
            MemoryStream ms = new MemoryStream();
            Rijndael alg = Rijndael.Create();
            alg.BlockSize = 128;
            alg.Padding = PaddingMode.PKCS7;
            alg.Mode = CipherMode.CBC;
            alg.Key = Key;
            alg.IV = IV;
            CryptoStream cs = new CryptoStream(ms, alg.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(clearData, 0, clearData.Length);
            cs.Close();
            byte[] encryptedData = ms.ToArray();
            return encryptedData;
        }

        /// <summary>
        /// Encrypt using AES cryptografy
        /// </summary>
        /// <param name="clearText"></param>
        /// <returns></returns>
        internal static string Encrypt(string clearText)
        {
            Encoding enc = Encoding.GetEncoding("ISO-8859-1");
            byte[] clearBytes = enc.GetBytes(clearText);
            byte[] IVector = StringToByteArray(IV);
            byte[] encryptedData = Encrypt(clearBytes, StringToByteArray(AesPassword), IVector);

            //64Bit encoding can be used
            return Convert.ToBase64String(encryptedData);
        }

        /// <summary>
        ///  Performs the descryption using AES cryptografy
        /// </summary>
        /// <param name="cipherData"></param>
        /// <param name="Key"></param>
        /// <param name="IV"></param>
        /// <returns></returns>
        static byte[] Decrypt(byte[] cipherData, byte[] Key, byte[] IV)
        {
            MemoryStream ms = new MemoryStream();
            Rijndael alg = Rijndael.Create();
            alg.Padding = PaddingMode.PKCS7;
            alg.Mode = CipherMode.CBC;

            alg.BlockSize = 128;
            alg.Key = Key;
            alg.IV = IV;
            CryptoStream cs = new CryptoStream(ms, alg.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(cipherData, 0, cipherData.Length);
            cs.Close();
            byte[] decryptedData = ms.ToArray();
            return decryptedData;
        }

        /// <summary>
        ///  Performs the decryption withj AES cryptografy
        /// </summary>
        /// <param name="cipherText"></param>
        /// <returns></returns>
        internal static string Decrypt(string cipherText)
        {
            byte[] cipherBytes = Convert.FromBase64String(cipherText);
            byte[] IVector = StringToByteArray(IV);
            byte[] decryptedData = Decrypt(cipherBytes, StringToByteArray(AesPassword), IVector);

            Encoding enc = Encoding.GetEncoding("ISO-8859-1");
            return enc.GetString(decryptedData);
        }

        static byte[] StringToByteArray(string str)
        {
            Encoding enc = Encoding.GetEncoding("ISO-8859-1");
            return enc.GetBytes(str);
        }

        /// <summary>
        /// Retrieve the MD5 of the given input string
        /// </summary>
        /// <param name="input"></param>
        /// <returns>The MD5 of the given string</returns>
        internal static string GetMD5Hash(string input)
        {
            // Create a new instance of the MD5CryptoServiceProvider object.
            MD5 md5Hasher = MD5.Create();

            // Convert the input string to a byte array and compute the hash.
            byte[] data = Encoding.ASCII.GetBytes(input);

            // Create a new Stringbuilder to collect the bytes
            // and create a string.
            byte[] hash = md5Hasher.ComputeHash(data);

            // Loop through each byte of the hashed data 
            // and format each one as a hexadecimal string.
            StringBuilder sBuilder = new StringBuilder();

            int i = 0;
            for (i = 0; i <= hash.Length - 1; i++)
            {
                sBuilder.Append(hash[i].ToString("X2"));
            }

            // Return the hexadecimal string.
            return sBuilder.ToString();
        }
    }

    [XmlRoot(ElementName = "Head")]
    public class MessageHead
    {
        public MessageHead()
        {
        }

        /// <summary>
        /// The name of the module in the enterprise bus backend that will manage the message
        /// </summary>
        [XmlElement("Module")]
        public string Module { get; set; }

        /// <summary>
        /// The command that the above module should use to manage the message
        /// </summary>
        [XmlElement("Command")]
        public string Command { get; set; }

        /// <summary>
        /// The user that called any enterprise bus operation
        /// </summary>
        [XmlElement("User")]
        public string User { get; set; }

        /// <summary>
        /// A unique identifier for this call
        /// </summary>
        public string CallIdentifier { get; set; }

        /// <summary>
        /// The caller application name and alias
        /// </summary>
        public string ApplicationCaller { get; set; }

        /// <summary>
        /// The application from TS that is managing this call, in our case is MDAL
        /// </summary>
        public string ApplicationCode { get; set; }

        /// <summary>
        /// The required version
        /// </summary>
        public string Version { get; set; }
    }

    public class UnknowXmlEntBusOutcomeExc : Exception
    {
        public UnknowXmlEntBusOutcomeExc(string unknowXmlOutcome)
            : base(string.Format("Response from TS Bus is of an unknow type: {0}.", unknowXmlOutcome))
        {
        }
    }

    public class EmptyXmlTsBusOutcomeExc : Exception
    {
        public EmptyXmlTsBusOutcomeExc()
            : base("Response from TSBus is empty.")
        {
        }
    }

    public class GenericTsBusSenderExc : Exception
    {
        public GenericTsBusSenderExc(Exception e)
            : base("Exception sending message to enterprise bus.", e)
        {
        }
    }

    public class TsBusMessageSender<Tbody, TOut>
        where Tbody : IMessageBody, new()
        where TOut : IMessageOutcome, new()
    {
        /// <summary>
        /// Sends a message to enterprise bus.
        /// </summary>
        /// <param name="head">The header of the message</param>
        /// <param name="body">The body of the message to send</param>
        /// <param name="pwd">The password</param>
        /// <returns></returns>
        public static TOut Send(MessageHead head, Tbody body, string pwd)
        {
            try
            {
                string messageHeadSerialized = Serializer<MessageHead>.Serialize(head);
                string msgHeadCrypt = BusSecurityClass.Encrypt(messageHeadSerialized);

                // xml serializzato
                string messageBodySerialized = Serializer<Tbody>.Serialize(body);
                // crittografo il contenuto xml
                string msgBodyCrypt = BusSecurityClass.Encrypt(messageBodySerialized);

                string fullCryptMessage = messageHeadSerialized + pwd;
                string md5 = BusSecurityClass.GetMD5Hash(fullCryptMessage);
                string xmlOutcome = null;

                switch (Singleton<Env>.Instance.ServiceConfig.EnvironmentType)
                {
                    case EnvType.OnStage:
                    {
                        var sInterfaceEndpoint = HttpHelper.CreateHttpEndpoint("http://stage.bus.example/TsInterface.svc");
                        var httpb = HttpHelper.CreateHttpBinding();

                        using Contract.OnStageTssBusRef.TsInterfaceClient tsbusClient = new Contract.OnStageTssBusRef.TsInterfaceClient(httpb, sInterfaceEndpoint);
                        xmlOutcome = tsbusClient.SendMessage(msgHeadCrypt, msgBodyCrypt, md5);
                        break;
                    }

                    case EnvType.Production:
                    {
                        var sInterfaceEndpoint = HttpHelper.CreateHttpEndpoint("http://bus.example/TsInterface.svc");
                        var httpb = HttpHelper.CreateHttpBinding();

                        using Contract.ProductionTssBusRef.TsInterfaceClient tsbusClient = new Contract.ProductionTssBusRef.TsInterfaceClient(httpb,
                            sInterfaceEndpoint);
                        xmlOutcome = tsbusClient.SendMessage(msgHeadCrypt, msgBodyCrypt, md5);
                        break;
                    }
                }

                if (!string.IsNullOrEmpty(xmlOutcome))
                {
                    string decryptXmlOutcome = null;

                    // decrittografo la risposta
                    decryptXmlOutcome = BusSecurityClass.Decrypt(xmlOutcome);

                    // deserializzo la risposta standard
                    TOut messageOutcome = Serializer<TOut>.Deserialize(decryptXmlOutcome);
                    if (messageOutcome == null)
                    {
                        throw new UnknowXmlEntBusOutcomeExc(decryptXmlOutcome);
                    }

                    return messageOutcome;
                }

                throw new EmptyXmlTsBusOutcomeExc();
            }
            catch (System.ServiceModel.EndpointNotFoundException endpointNotFoundExc)
            {
                // to throw directly do not trap
                throw endpointNotFoundExc;
            }
            catch (Exception exc)
            {
                throw new GenericTsBusSenderExc(exc);
            }
        }
    }
}
