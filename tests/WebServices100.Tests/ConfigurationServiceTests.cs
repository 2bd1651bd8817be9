/*
 * Checks ConfigurationService, which stores environment settings, the services enabled per
 * environment and the web service endpoint settings in a SQLite file beside the assembly. Each
 * environment test uses its own titles and deletes them at the end. The endpoint test overwrites
 * the endpoint settings instead.
 */
using System.Collections.Generic;
using System.Linq;
using SQLite;
using WebServices100.Core.Configuration;
using Xunit;

namespace WebServices100.Tests
{
    /// <summary>
    /// Puts these tests in one xUnit collection so they never run in parallel with each other on
    /// the shared database file.
    /// </summary>
    [Collection("Configuration")]
    public class ConfigurationServiceTests
    {
        private readonly ConfigurationService service = new ConfigurationService();

        [Fact]
        public void Environment_SavedReadBackAndDeleted()
        {
            ConfigSage config = new ConfigSage("CONF_ENV", default, AuthenticationType.SqlServer, "srv", "base", "user", "secret") { IsActive = true };
            service.SaveConfigSage(null, config);
            // The service list is stored under the environment title passed first.
            service.SaveConfigSageService("CONF_ENV", new List<ConfigSageService> { new ConfigSageService(null, "IPaysService", "PaysService", "Pays", SageServiceCategory.Common) });

            ConfigSage read = service.GetListConfigSage().Single(o => o.Title == "CONF_ENV");
            // The service gives the password back readable, although the stored column differs
            // from it.
            Assert.Equal("secret", read.Password);
            Assert.Equal("base", read.DbName);
            Assert.Equal(AuthenticationType.SqlServer, read.AuthenticationType);
            ConfigSageService saved = Assert.Single(service.GetListConfigSageService("CONF_ENV"));
            Assert.Equal("PaysService", saved.ServiceType);

            service.DeleteConfigSage("CONF_ENV");

            Assert.DoesNotContain(service.GetListConfigSage(), o => o.Title == "CONF_ENV");
            // Once deleted, the title has no stored services and the list falls back to the
            // default service list, so the counts match.
            Assert.Equal(service.GetDefaultListConfigSageService().Count, service.GetListConfigSageService("CONF_ENV").Count);
        }

        [Fact]
        public void Password_IsNotStoredInClear()
        {
            service.SaveConfigSage(null, new ConfigSage("CONF_PWD", default, AuthenticationType.Windows, "srv", "base", "user", "secret"));

            // Opens the database file directly, bypassing ConfigurationService, to look at the raw
            // column.
            using (SQLiteConnection db = new SQLiteConnection(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(ConfigurationService).Assembly.Location), "WebServices100.db")))
            {
                string stored = db.ExecuteScalar<string>("SELECT Password FROM ConfigSage WHERE Title = ?", "CONF_PWD");
                Assert.False(string.IsNullOrEmpty(stored));
                Assert.NotEqual("secret", stored);
            }
            service.DeleteConfigSage("CONF_PWD");
        }

        [Fact]
        public void Rename_MovesTheServices()
        {
            service.SaveConfigSage(null, new ConfigSage("CONF_OLD", default, AuthenticationType.Windows, "srv", "base", "user", "pwd"));
            service.SaveConfigSageService("CONF_OLD", new List<ConfigSageService> { new ConfigSageService(null, "IPaysService", "PaysService", "Pays", SageServiceCategory.Common) });

            // Passing the old title first renames the environment, and its services move to the
            // new title.
            service.SaveConfigSage("CONF_OLD", new ConfigSage("CONF_NEW", default, AuthenticationType.Windows, "srv", "base", "user", "pwd"));

            List<string> titles = service.GetListConfigSage().Select(o => o.Title).ToList();
            Assert.Contains("CONF_NEW", titles);
            Assert.DoesNotContain("CONF_OLD", titles);
            Assert.Equal("CONF_NEW", Assert.Single(service.GetListConfigSageService("CONF_NEW")).Title);
            service.DeleteConfigSage("CONF_NEW");
        }

        [Fact]
        public void WebService_HasADefaultAndKeepsOneRow()
        {
            // A configuration is returned even before anything has been saved.
            Assert.NotNull(service.GetConfigWebService());

            service.SaveConfigWebService(new ConfigWebService("127.0.0.1", 9001, true, false));
            service.SaveConfigWebService(new ConfigWebService("127.0.0.1", 9002, false, true));

            ConfigWebService read = service.GetConfigWebService();
            // The second save replaces the first: port 9002 and Soap false are read back.
            Assert.Equal(9002, read.Port);
            Assert.False(read.Soap);
        }
    }
}
