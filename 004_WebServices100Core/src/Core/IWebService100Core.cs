using System.ServiceModel;
using System.ServiceModel.Description;

namespace WebServices100.Core.Core
{
    /// <summary>
    /// Starts and stops the hosted web services.
    /// </summary>
    public interface IWebService100Core
    {
        void Start();
        void Stop();
    }
}
