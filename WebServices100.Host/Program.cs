using System;
using System.Threading;
using WebServices100.Core.Core;

namespace WebServices100.Host
{
    /// <summary>
    /// Console start of the web services: Start, then Stop at the end of input or on Ctrl+C.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            // Mono's WCF listeners each hold a pool thread, several for every service opened:
            // with the pool's few threads, the first calls to the whole default list of an
            // environment wait for minutes.
            ThreadPool.SetMaxThreads(1000, 1000);
            ThreadPool.SetMinThreads(1000, 1000);
            IWebService100Core core = new WebService100Core();
            Console.CancelKeyPress += (sender, e) => core.Stop();
            core.Start();
            Console.In.ReadToEnd();
            core.Stop();
        }
    }
}
