/*
 * Gives client code the remote journal contract as a local object: each method forwards its
 * arguments to a WCF channel built once by ClientHelper in the constructor, and returns the
 * channel's result unchanged.
 */
namespace WebServices100.Proxy
{
using System.Collections.Generic;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

    public class JournalService : WebServices100.ServiceContracts.ServiceContract.IJournalService
    {
        /// <summary>
        /// Fixed for the life of the instance, so reaching another endpoint needs a new
        /// JournalService.
        /// </summary>
        private WebServices100.ServiceContracts.ServiceContract.IJournalService channel;

        public JournalService()
        {
            this.channel = ClientHelper.Instance.CreateChannel<WebServices100.ServiceContracts.ServiceContract.IJournalService>();
        }

        public JournalService(string adresse)
        {
            this.channel = ClientHelper.Instance.CreateChannel<WebServices100.ServiceContracts.ServiceContract.IJournalService>(adresse);
        }

        public JournalService(string adresse, string token)
        {
            this.channel = ClientHelper.Instance.CreateChannel<WebServices100.ServiceContracts.ServiceContract.IJournalService>(adresse, token);
        }

        /// <summary>
        /// GetJournal and JournauxCode both take a code string and return one Journal, but each
        /// calls its own remote operation.
        /// </summary>
        public WebServices100.Model.DataContract.Journal GetJournal(string code)
        {
            return this.channel.GetJournal(code);
        }

        public System.Collections.Generic.List<WebServices100.Model.DataContract.Journal> GetList(WebServices100.Model.DataContract.Criteria criteria = null, System.Collections.Generic.List<WebServices100.Model.DataContract.Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            return this.channel.GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        public WebServices100.Model.DataContract.Journal JournauxCode(string code)
        {
            return this.channel.JournauxCode(code);
        }

        /// <summary>
        /// Takes only paging arguments; GetList adds criteria and orders, and its 0 and null
        /// defaults are also sent as given.
        /// </summary>
        public System.Collections.Generic.List<WebServices100.Model.DataContract.Journal> Journaux(int pageNumber = 0, int rowsPerPage = 0)
        {
            return this.channel.Journaux(pageNumber, rowsPerPage);
        }
    }
}
