/*
 * Holds the listener setup shared by every hosted environment: address, port, and whether SOAP and
 * REST endpoints are exposed, all passed unchanged to the service host helper.
 */
using SQLite;
using System;

namespace WebServices100.Core.Configuration
{
    [Serializable]
    public class ConfigWebService
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string Address { get; set; }
        public int Port { get; set; }
        public bool Soap { get; set; }
        public bool Rest { get; set; }

        public ConfigWebService()
        {
        }

        public ConfigWebService(string address, int port, bool soap, bool rest)
        {
            this.Address = address;
            this.Port = port;
            this.Soap = soap;
            this.Rest = rest;
        }
    }
}
