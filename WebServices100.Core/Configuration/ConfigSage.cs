/*
 * Holds one environment's database connection settings, with its SQLite attributes marking Title
 * as the primary key. Core startup receives a list of these and passes every one to ManagerHelper,
 * which copies them into per-title connection and folder lookups. Services are hosted only for
 * entries with IsActive set, and Title and Token are handed to the service host setup.
 */
using SQLite;
using System;
using WebServices100.Model.DataContract;

namespace WebServices100.Core.Configuration
{
    [Serializable]
    public class ConfigSage
    {
        /// <summary>
        /// Title must be unique, because ManagerHelper uses it as a dictionary key and as the path
        /// segment that selects this environment on each request.
        /// </summary>
        [PrimaryKey]
        public string Title { get; set; }
        public VersionSage SageVersion { get; set; }
        public AuthenticationType AuthenticationType { get; set; }
        public string DbServerName { get; set; }
        public string DbName { get; set; }
        public string UserName { get; set; }

        [Encryptable]
        public string Password { get; set; }
        public bool IsActive { get; set; }
        public string Token { get; set; }
        public string Folder { get; set; }
        public string MaestriaDefaultUser { get; set; }
        public string GescomDefaultUser { get; set; }
        public string SchemaName { get; set; }

        public ConfigSage()
        {
        }

        public ConfigSage(string title, VersionSage sageVersion, AuthenticationType authenticationType,
            string dbServerName, string dbName, string userName, string password)
        {
            this.Title = title;
            this.SageVersion = sageVersion;
            this.AuthenticationType = authenticationType;
            this.DbServerName = dbServerName;
            this.DbName = dbName;
            this.UserName = userName;
            this.Password = password;
        }
    }
}
