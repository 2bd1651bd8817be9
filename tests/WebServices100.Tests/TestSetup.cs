using System.Net;
using System.Threading;
using Xunit;

// Under Mono, hosts started while another test class calls its own fail their first calls.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WebServices100.Tests
{
    internal static class TestSetup
    {
        /// <summary>
        /// Mono's WCF listeners each hold a pool thread, and its WCF clients keep their connections:
        /// without more threads and connections at hand, calls wait for tens of seconds.
        /// </summary>
        static TestSetup()
        {
            ThreadPool.SetMinThreads(100, 100);
            ServicePointManager.DefaultConnectionLimit = 100;
        }

        /// <summary>
        /// Runs the set-up above once; every fixture calls it first.
        /// </summary>
        internal static void Ensure()
        {
        }
    }
}
