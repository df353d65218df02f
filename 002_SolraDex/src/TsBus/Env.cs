/*
 * Resolves which bus environment the library targets. Env reads LibConfig.xml from the executing
 * assembly's directory in its constructor and falls back to Production when the file is missing or
 * any step throws. The sender reaches it through Singleton<Env>.Instance, so the file is read once
 * for that shared instance. ServiceConfiguration stores the environment as a string for XML and
 * parses it back to EnvType on every read.
 */
using System;
using System.IO;
using System.Reflection;
using SolraDex.TsBus.Sys;

namespace SolraDex.TsBus
{
    /// <summary>
    /// this class represents the Winform/WebService environment where TS Bus will be loaded, and it it's singleton.
    /// The environment type is read from the LibConfig.xml file in the installation directory; production is used by default.
    /// </summary>
    public class Env
    {
        public ServiceConfiguration ServiceConfig { get; private set; }

        public Env()
        {
            ServiceConfig = GetServiceConfiguration();
        }

        /// <summary>
        /// Public, so it can be called again to reread the file, but the result is returned without
        /// updating ServiceConfig.
        /// </summary>
        public ServiceConfiguration GetServiceConfiguration()
        {
            ServiceConfiguration serviceConfig;
            try
            {
                string installationDirectory = GetInstallationDirectory();
                var libConfigFile = Path.Combine(installationDirectory, @"LibConfig.xml");

                if (!File.Exists(libConfigFile))
                {
                    serviceConfig = new ServiceConfiguration(EnvType.Production);
                }
                else
                {
                    var serviceEnvironmentType = IOHelper.ReadFile(libConfigFile);
                    // If the text parses but no ServiceConfiguration-compatible root is found,
                    // Deserialize returns null and ServiceConfig becomes null rather than
                    // Production.
                    serviceConfig = Serializer<ServiceConfiguration>.Deserialize(serviceEnvironmentType);
                }
            }
            catch (Exception)
            {
                // Any exception from locating, reading or deserializing the file selects
                // Production instead of propagating.
                serviceConfig = new ServiceConfiguration(EnvType.Production);
            }

            return serviceConfig;
        }

        private static string GetInstallationDirectory()
        {
            // CodeBase is a URI, so its path is unescaped, for example %20 back to a space, before
            // taking the directory.
            string codeBase = Assembly.GetExecutingAssembly().CodeBase;
            UriBuilder uri = new UriBuilder(codeBase);
            string installationDirectory = Uri.UnescapeDataString(uri.Path);
            installationDirectory = Path.GetDirectoryName(installationDirectory);
            return installationDirectory;
        }
    }

    [Serializable]
    public class ServiceConfiguration
    {
        /// <summary>
        /// XmlSerializer calls this constructor, so a LibConfig.xml without ServiceEnvironmentType
        /// yields Production.
        /// </summary>
        public ServiceConfiguration()
        {
            this.EnvironmentType = EnvType.Production;
        }

        public ServiceConfiguration(EnvType t)
        {
            this.EnvironmentType = t;
        }

        public string ServiceEnvironmentType
        {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnore]
        public EnvType EnvironmentType
        {
            get
            {
                // Enum.Parse is case-sensitive and runs on every read: "OnStage" works, "onstage"
                // throws ArgumentException, and a null string throws ArgumentNullException.
                return (EnvType)Enum.Parse(typeof(EnvType), this.ServiceEnvironmentType);
            }
            set
            {
                this.ServiceEnvironmentType = value.ToString();
            }
        }
    }
}
