using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Text;
using WebServices100.Core.Configuration;
using WebServices100.Core.Core;
using WebServices100.Core.Helpers;

namespace WebServices100.Tests
{
    /// <summary>
    /// Opens the services of one environment as WebService100Core.Start does after a valid
    /// licence, on 127.0.0.1 with a free port, over a company data file that the test gives. Only
    /// the named services of the environment's list are opened (all when none is named): under
    /// Mono the first call to a port costs time for every host on it.
    /// </summary>
    public class TestHost : IDisposable
    {
        private static readonly object padlock = new object();
        private readonly List<ServiceHost> hosts = new List<ServiceHost>();

        public TestHost(string data, string token = null, params string[] services)
        {
            TestSetup.Ensure();
            string title = "T" + Guid.NewGuid().ToString("N").Substring(0, 12);
            this.Folder = Path.Combine(Path.GetTempPath(), title);
            Directory.CreateDirectory(this.Folder);
            string dataFile = Path.Combine(this.Folder, "company.json");
            File.WriteAllText(dataFile, data);
            int port = TestPorts.Free();
            this.Address = $"http://127.0.0.1:{port}/WebServices100/{title}";

            lock (padlock)
            {
                IConfigurationService configurationService = new ConfigurationService();
                configurationService.SaveConfigSage(null, new ConfigSage(title, default, AuthenticationType.SqlServer, "localhost", dataFile, "sa", "pwd") { IsActive = true, Token = token, Folder = this.Folder, SchemaName = "main" });
                ManagerHelper.Instance.InitSageConfig(configurationService.GetListConfigSage(), LicenseHelper.Instance.LicenceManagement);

                foreach (ConfigSageService configSageService in configurationService.GetListConfigSageService(title).Where(o => services.Length == 0 || services.Contains(o.ServiceType)))
                {
                    Type service = typeof(WebService100Core).Assembly.GetType($"WebServices100.Core.{configSageService.ServiceType}");
                    Type serviceInterface = Type.GetType($"WebServices100.ServiceContracts.ServiceContract.{configSageService.ServiceInterface},WebServices100.ServiceContracts");
                    hosts.Add(ServiceHostHelper.Instance.GetServiceHost(service, serviceInterface, "127.0.0.1", port, title, true, true, token));
                }
            }
            hosts.ForEach(o => o.Open());
        }

        /// <summary>
        /// Base address of the environment's services, as the proxies take it.
        /// </summary>
        public string Address { get; }

        public string Folder { get; }

        /// <summary>
        /// A SOAP channel for a service that has no proxy in WebServices100.Proxy.
        /// </summary>
        public T Channel<T>()
        {
            return new ChannelFactory<T>(new BasicHttpBinding(), $"{Address}/{typeof(T).Name.Substring(1)}/soap").CreateChannel();
        }

        /// <summary>
        /// POSTs a JSON body to a REST operation; gives the status code and the body.
        /// </summary>
        public (HttpStatusCode Status, string Body) PostJson(string service, string operation, string json, string token = null)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create($"{Address}/{service}/rest/{operation}");
            request.Method = "POST";
            request.ContentType = "application/json";
            if (token != null) request.Headers[HttpRequestHeader.Authorization] = token;
            byte[] body = Encoding.UTF8.GetBytes(json);
            using (Stream stream = request.GetRequestStream()) stream.Write(body, 0, body.Length);
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException exception) when (exception.Response != null)
            {
                response = (HttpWebResponse)exception.Response;
            }
            using (response)
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                return (response.StatusCode, reader.ReadToEnd());
            }
        }

        public void Dispose()
        {
            hosts.ForEach(o => o.Abort());
        }
    }
}
