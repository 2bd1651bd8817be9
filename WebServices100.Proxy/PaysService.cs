/*
 * Implements the country contract by forwarding its two list calls unchanged to a channel obtained
 * once from ClientHelper.Instance.CreateChannel, optionally for a given address and token.
 */
using System.Collections.Generic;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

namespace WebServices100.Proxy
{
    public class PaysService : IPaysService
    {
        private IPaysService channel;

        public PaysService()
        {
            channel = ClientHelper.Instance.CreateChannel<IPaysService>();
        }

        public PaysService(string adresse)
        {
            channel = ClientHelper.Instance.CreateChannel<IPaysService>(adresse);
        }

        public PaysService(string adresse, string token)
        {
            channel = ClientHelper.Instance.CreateChannel<IPaysService>(adresse, token);
        }

        public List<Pays> GetList()
        {
            return channel.GetList();
        }

        /// <summary>
        /// Same shape as GetList; this wrapper adds no filtering or ordering to either.
        /// </summary>
        public List<Pays> PaysList()
        {
            return channel.PaysList();
        }
    }
}
