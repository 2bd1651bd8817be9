/*
 * Keeps each environment's database connection settings and base folder keyed by Title, and hands
 * request code those of the environment it is serving. InitSageConfig fills both lookups from the
 * configured list and stores the licence. The SageManager and Folder properties then take the
 * title from the current WCF host's first base address, so they need a current operation context
 * and an earlier InitSageConfig call.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using MeldeBex.Core.Interfaces;
using Veldevo.SageFramework;
using Veldevo.SageFramework.Common;
using Veldevo.SageFramework.DataModel;
using WebServices100.Core.Configuration;

namespace WebServices100.Core.Helpers
{
    public class ManagerHelper
    {
        private static ManagerHelper instance = null;

        public static ManagerHelper Instance
        {
            get
            {
                if (instance == null)
                {

                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new ManagerHelper();
                        }
                    }
                }
                return instance;
            }
        }

        private static readonly object padlock = new object();

        private Dictionary<string, SageConfig> dicConfig = new Dictionary<string, SageConfig>();

        private Dictionary<string, string> dicFolder = new Dictionary<string, string>();

        private ILicenseManagement license;

        public ISageManager SageManager
        {
            get
            {
                // The title is the second path segment: for /svc/Env1/x, Split('/') gives "",
                // "svc", "Env1", so index 2 is Env1.
                string title = OperationContext.Current.Host.BaseAddresses[0].AbsolutePath.Split('/')[2];

                if (!this.dicConfig.ContainsKey(title))
                {
                    throw new Exception(string.Format("La configuration avec le nom [{0}] n'existe pas.", title));
                }

                // A new SageManager is built on every access, sharing only the stored config and
                // licence.
                return new SageManager(this.dicConfig[title], license);
            }
        }

        public string Folder
        {
            get
            {
                string title = OperationContext.Current.Host.BaseAddresses[0].AbsolutePath.Split('/')[2];

                if (!this.dicConfig.ContainsKey(title))
                {
                    throw new Exception(string.Format("La configuration avec le nom [{0}] n'existe pas.", title));
                }

                // Checking dicConfig is enough because InitSageConfig adds each title to both
                // dictionaries together; the folder value may be null or empty, which
                // FileManager.GetFullPath reports.
                return dicFolder[title];
            }
        }

        public ManagerHelper()
        {
        }

        public void InitSageConfig(List<ConfigSage> listConfigSage, ILicenseManagement licenseManagement)
        {
            this.license = licenseManagement;
            // Fresh dictionaries replace any earlier ones, so a second call drops all previous
            // environments; Add throws on a duplicate Title, leaving only the titles before it.
            this.dicConfig = new Dictionary<string, SageConfig>();
            this.dicFolder = new Dictionary<string, string>();

            foreach (ConfigSage configSage in listConfigSage)
            {
                this.dicConfig.Add(configSage.Title, new SageConfig
                {
                    DbName = configSage.DbName,
                    ServerName = configSage.DbServerName,
                    VersionSage = configSage.SageVersion,
                    AuthenticationType = configSage.AuthenticationType,
                    UserName = configSage.UserName,
                    Password = configSage.Password,
                    GescomDefaultUserName = configSage.GescomDefaultUser,
                    MaestriaDefaultUserName = configSage.MaestriaDefaultUser,
                    SchemaName = configSage.SchemaName
                });

                this.dicFolder.Add(configSage.Title, configSage.Folder);
            }
        }
    }
}
