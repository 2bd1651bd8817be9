/*
 * Wraps the remote contract for banks attached to third parties in a local object: every method
 * hands its arguments straight to one WCF channel and returns what comes back. The three
 * constructors differ only in how ClientHelper builds that channel: from configuration, from an
 * address, or from an address plus a token. The channel then serves every call on the instance.
 */
namespace WebServices100.Proxy
{
using System;
using System.Collections.Generic;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

    public class BanqueTiersService : WebServices100.ServiceContracts.ServiceContract.IBanqueTiersService
    {
        private WebServices100.ServiceContracts.ServiceContract.IBanqueTiersService channel;

        /// <summary>
        /// Needs a client endpoint for this contract in the application's configuration, which
        /// ClientHelper's parameterless CreateChannel selects with the "*" name.
        /// </summary>
        public BanqueTiersService()
        {
            this.channel = ClientHelper.Instance.CreateChannel<WebServices100.ServiceContracts.ServiceContract.IBanqueTiersService>();
        }

        public BanqueTiersService(string adresse)
        {
            this.channel = ClientHelper.Instance.CreateChannel<WebServices100.ServiceContracts.ServiceContract.IBanqueTiersService>(adresse);
        }

        /// <summary>
        /// An empty token gives the same channel as the single-address constructor, and a null
        /// address throws when ClientHelper trims it.
        /// </summary>
        public BanqueTiersService(string adresse, string token)
        {
            this.channel = ClientHelper.Instance.CreateChannel<WebServices100.ServiceContracts.ServiceContract.IBanqueTiersService>(adresse, token);
        }

        public System.Collections.Generic.List<WebServices100.Model.DataContract.BanqueTiers> BanquesTiersByNum(string numeroTiers)
        {
            return this.channel.BanquesTiersByNum(numeroTiers);
        }

        public System.Collections.Generic.List<WebServices100.Model.DataContract.BanqueTiers> BanquesTiers(int pageNumber = 0, int rowsPerPage = 0)
        {
            return this.channel.BanquesTiers(pageNumber, rowsPerPage);
        }

        /// <summary>
        /// The flag and the user guid travel to the service as given; when the caller omits them,
        /// false and null are sent.
        /// </summary>
        public bool Delete(int id, bool setFirstBanqueAsPrincipaleSiPrincipaleSupprimee = false, System.Nullable<System.Guid> guidUtilisateur = null)
        {
            return this.channel.Delete(id, setFirstBanqueAsPrincipaleSiPrincipaleSupprimee, guidUtilisateur);
        }

        public System.Collections.Generic.List<WebServices100.Model.DataContract.BanqueTiers> GetList(WebServices100.Model.DataContract.Criteria criteria = null, System.Collections.Generic.List<WebServices100.Model.DataContract.Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            return this.channel.GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        /// <summary>
        /// Sits beside BanquesTiersByNum, which takes the same string; each calls its own remote
        /// operation, and the proxy neither joins nor compares their results.
        /// </summary>
        public System.Collections.Generic.List<WebServices100.Model.DataContract.BanqueTiers> GetListBanqueTiers(string numeroTiers)
        {
            return this.channel.GetListBanqueTiers(numeroTiers);
        }

        public WebServices100.Model.DataContract.BanqueTiers GetById(int id)
        {
            return this.channel.GetById(id);
        }

        public WebServices100.Model.DataContract.BanqueTiers Insert(WebServices100.Model.DataContract.BanqueTiers banqueTiers, System.Nullable<System.Guid> guidCreateur = null)
        {
            return this.channel.Insert(banqueTiers, guidCreateur);
        }

        public WebServices100.Model.DataContract.BanqueTiers Update(WebServices100.Model.DataContract.BanqueTiers banqueTiers, System.Nullable<System.Guid> guidUtilisateur = null)
        {
            return this.channel.Update(banqueTiers, guidUtilisateur);
        }
    }
}
