/*
 * Describes one service to host for an environment: Title links it to a ConfigSage, and
 * ServiceType and ServiceInterface are partial type names that the core prefixes with fixed
 * namespaces and resolves by reflection. A pair that cannot be resolved is logged and skipped.
 */
using System;
using SQLite;

namespace WebServices100.Core.Configuration
{
    [Serializable]
    public class ConfigSageService
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string Title { get; set; }
        public string ServiceInterface { get; set; }
        public string ServiceType { get; set; }
        public string ServiceName { get; set; }
        public SageServiceCategory Category { get; set; }

        public ConfigSageService()
        {
        }

        public ConfigSageService(string title, string serviceInterface, string serviceType, string serviceName, SageServiceCategory category)
        {
            this.Title = title;
            this.ServiceInterface = serviceInterface;
            this.ServiceType = serviceType;
            this.ServiceName = serviceName;
            this.Category = category;
        }
    }
}
