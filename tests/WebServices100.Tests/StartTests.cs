/*
 * Checks start-up when the local licence server refuses: each test builds a new server on a free
 * port and points the settings at it, then drives WebService100Core.Start, the Keygen REST client
 * or LicenseHelper against it. These settings and LicenseHelper.Instance are process-wide, so the
 * tests depend on running one at a time.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using Keygen.WebClient;
using MeldeBex.Core.Classes;
using WebServices100.Core.Core;
using WebServices100.Core.Helpers;
using WebServices100.Core.Properties;
using Xunit;

namespace WebServices100.Tests
{
    /// <summary>
    /// The start path against the licence server stand-in, which refuses every request.
    /// </summary>
    [Collection("Licence")]
    public class StartTests : IDisposable
    {
        private readonly HttpListener licenseServer;

        public StartTests()
        {
            TestSetup.Ensure();
            int port = TestPorts.Free();
            licenseServer = LicenseServer.Program.Start($"http://127.0.0.1:{port}/");
            // Licence calls go to the /api/v1 path of the server just started, under account
            // CLIENT01.
            Settings.Default["LicenseServerAddress"] = $"http://127.0.0.1:{port}/api/v1";
            Settings.Default.LicenceData = new DataRequestLicense { AccountName = "CLIENT01" };
        }

        public void Dispose()
        {
            licenseServer.Close();
        }

        [Fact]
        public void Start_WithRefusedLicence_LogsItAndOpensNoHost()
        {
            // Today's log sits beside the core assembly. Its length is taken before Start so that
            // only the lines this run appends are read back. The file is opened with ReadWrite
            // sharing because the logger may still hold it.
            string log = Path.Combine(Path.GetDirectoryName(typeof(WebService100Core).Assembly.Location), "Logs", DateTime.Now.ToString("yyyyMMdd") + ".txt");
            long before = File.Exists(log) ? new FileInfo(log).Length : 0;
            WebService100Core core = new WebService100Core();

            core.Start();

            string written;
            using (FileStream stream = new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                stream.Seek(before, SeekOrigin.Begin);
                written = new StreamReader(stream).ReadToEnd();
            }
            Assert.Contains("Licence refusée.", written);
            Assert.DoesNotContain("Licence valide.", written);
            Assert.Contains("Arrêt de WebServices100.", written);
            // A null private Services field, read by reflection, shows that no service host was
            // set up.
            Assert.Null(typeof(WebService100Core).GetField("Services", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(core));
        }

        [Fact]
        public void LicenceClient_RefusedByServer_ThrowsWebAuthException()
        {
            KeygenRestService service = new KeygenRestService((string)Settings.Default["LicenseServerAddress"]);

            WebAuthException exception = Assert.Throws<WebAuthException>(() => service.GetLicense("CLIENT01"));
            Assert.Equal("Licence refusée.", exception.Message);
        }

        [Fact]
        public void CheckLicense_RefusedByServer_LeavesNoLicence()
        {
            // ThrowsAny accepts WebConnectionException or any subclass; afterwards no licence is
            // held.
            Assert.ThrowsAny<WebConnectionException>(() => LicenseHelper.Instance.CheckLicense().GetAwaiter().GetResult());

            Assert.False(LicenseHelper.Instance.LicenceManagement.HasLicense);
        }
    }
}
