/*
 * Gives client code a local object for the bank operations of the remote contract: each public
 * method passes its arguments unchanged to a WCF channel and returns the channel's result. The
 * shared ClientHelper builds the channel once, in whichever constructor runs, and keeps it in one
 * field that every later call uses. Endpoint and token are therefore fixed for the life of the
 * instance. Failures of the remote call reach the caller as the channel's exceptions.
 */
namespace WebServices100.Proxy
{
using System;
using System.Collections.Generic;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

    public class BanqueService : WebServices100.ServiceContracts.ServiceContract.IBanqueService
    {
        /// <summary>
        /// Set only by the constructors and never replaced, so a different address or token needs a
        /// new BanqueService.
        /// </summary>
        private WebServices100.ServiceContracts.ServiceContract.IBanqueService channel;

        /// <summary>
        /// Endpoint taken from configuration; see the parameterless CreateChannel.
        /// </summary>
        public BanqueService()
        {
            this.channel = ClientHelper.Instance.CreateChannel<WebServices100.ServiceContracts.ServiceContract.IBanqueService>();
        }

        /// <summary>
        /// Builds a basic HTTP channel to the address with no token behavior, because the token
        /// defaults to an empty string.
        /// </summary>
        public BanqueService(string adresse)
        {
            this.channel = ClientHelper.Instance.CreateChannel<WebServices100.ServiceContracts.ServiceContract.IBanqueService>(adresse);
        }

        public BanqueService(string adresse, string token)
        {
            this.channel = ClientHelper.Instance.CreateChannel<WebServices100.ServiceContracts.ServiceContract.IBanqueService>(adresse, token);
        }

        public WebServices100.Model.DataContract.Banque BanquesAbrege(string abrege)
        {
            return this.channel.BanquesAbrege(abrege);
        }

        /// <summary>
        /// Page arguments of 0 are passed on as 0; the proxy adds no paging rule of its own.
        /// </summary>
        public System.Collections.Generic.List<WebServices100.Model.DataContract.Banque> Banques(int pageNumber = 0, int rowsPerPage = 0)
        {
            return this.channel.Banques(pageNumber, rowsPerPage);
        }

        public bool DeleteByAbrege(string abregeBanque)
        {
            return this.channel.DeleteByAbrege(abregeBanque);
        }

        public bool DeleteById(int idBanque)
        {
            return this.channel.DeleteById(idBanque);
        }

        public WebServices100.Model.DataContract.Banque GetByAbrege(string abrege)
        {
            return this.channel.GetByAbrege(abrege);
        }

        public System.Collections.Generic.List<WebServices100.Model.DataContract.Banque> GetList(WebServices100.Model.DataContract.Criteria criteria = null, System.Collections.Generic.List<WebServices100.Model.DataContract.Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            return this.channel.GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        /// <summary>
        /// The defaults here, useSageProcess true and no creator, apply only when the caller holds
        /// this concrete class; a call through the interface uses the interface's defaults.
        /// </summary>
        public WebServices100.Model.DataContract.Banque Insert(WebServices100.Model.DataContract.Banque banque, bool useSageProcess = true, System.Nullable<System.Guid> guidCreateur = null)
        {
            return this.channel.Insert(banque, useSageProcess, guidCreateur);
        }

        public WebServices100.Model.DataContract.Banque Update(WebServices100.Model.DataContract.Banque banque)
        {
            return this.channel.Update(banque);
        }

        public WebServices100.Model.DataContract.Banque GetById(int banqueId)
        {
            return this.channel.GetById(banqueId);
        }
    }
}
