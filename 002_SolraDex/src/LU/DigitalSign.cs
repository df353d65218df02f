using System;
using System.IO;
using System.Reflection;

namespace Solradex.LU
{
    /// <summary>
    /// Checks the strong-name signature of an assembly in the running program's folder
    /// </summary>
    public class DigitalSign
    {
        /// <summary>
        /// The public key token, in hex, of the last assembly that passed the check
        /// </summary>
        public string Issuer { get; private set; }

        /// <summary>
        /// True when the file is an assembly that carries a strong-name public key
        /// </summary>
        /// <param name="fileName">The file name, looked up in the running program's base folder</param>
        /// <param name="version">The assembly version, empty when the check fails</param>
        public bool Check(string fileName, out string version)
        {
            version = string.Empty;
            Issuer = string.Empty;
            AssemblyName name;
            try
            {
                name = AssemblyName.GetAssemblyName(Path.Combine(AppContext.BaseDirectory, fileName));
            }
            catch (Exception exc) when (exc is IOException || exc is BadImageFormatException)
            {
                return false;
            }

            byte[] publicKey = name.GetPublicKey();
            if (publicKey == null || publicKey.Length == 0)
                return false;

            version = name.Version.ToString();
            Issuer = Convert.ToHexStringLower(name.GetPublicKeyToken());
            return true;
        }
    }
}
