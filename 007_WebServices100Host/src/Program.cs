using System;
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
            IWebService100Core core = new WebService100Core();
            Console.CancelKeyPress += (sender, e) => core.Stop();
            core.Start();
            Console.In.ReadToEnd();
            core.Stop();
        }
    }
}
