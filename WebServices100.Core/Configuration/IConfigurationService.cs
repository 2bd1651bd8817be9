/*
 * Declares the operations for reading, saving and deleting configuration: one web-service
 * configuration, ConfigSage entries keyed by title, per-title lists of ConfigSageService entries,
 * a default service list and a set of VersionSage values.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using WebServices100.Model.DataContract;

namespace WebServices100.Core.Configuration
{
    public interface IConfigurationService
    {
        ConfigWebService GetConfigWebService();
        List<ConfigSage> GetListConfigSage();
        List<ConfigSageService> GetListConfigSageService(string title);
        void SaveConfigSage(string title, ConfigSage config);
        void SaveConfigSageService(string title, List<ConfigSageService> config);
        void SaveConfigWebService(ConfigWebService config);
        void DeleteConfigSage(string title);
        List<ConfigSageService> GetDefaultListConfigSageService();
        IEnumerable<VersionSage> DefaultUserNotRequiredVersions { get; }
    }
}
