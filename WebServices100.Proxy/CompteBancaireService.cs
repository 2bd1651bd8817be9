/*
 * Turns the remote bank account contract into a local object. Every method forwards its arguments
 * as they are to the WCF channel that ClientHelper builds in the constructor, and returns its
 * result. The proxy adds no checks, caching or conversion, so empty lists, nulls and failures all
 * come from the service or the channel.
 */
namespace WebServices100.Proxy
{
using System;
using System.Collections.Generic;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

    public class CompteBancaireService : WebServices100.ServiceContracts.ServiceContract.ICompteBancaireService
    {
        private WebServices100.ServiceContracts.ServiceContract.ICompteBancaireService channel;

        public CompteBancaireService()
        {
            this.channel = ClientHelper.Instance.CreateChannel<WebServices100.ServiceContracts.ServiceContract.ICompteBancaireService>();
        }

        /// <summary>
        /// Address only: ClientHelper appends the path made from the contract name and "soap" and
        /// sets no token.
        /// </summary>
        public CompteBancaireService(string adresse)
        {
            this.channel = ClientHelper.Instance.CreateChannel<WebServices100.ServiceContracts.ServiceContract.ICompteBancaireService>(adresse);
        }

        public CompteBancaireService(string adresse, string token)
        {
            this.channel = ClientHelper.Instance.CreateChannel<WebServices100.ServiceContracts.ServiceContract.ICompteBancaireService>(adresse, token);
        }

        /// <summary>
        /// Takes the bank id as a string, while GetListByBanque takes it as an int; the proxy
        /// converts neither.
        /// </summary>
        public System.Collections.Generic.List<WebServices100.Model.DataContract.CompteBancaire> ComptesBancaireByBanque(string idBanque)
        {
            return this.channel.ComptesBancaireByBanque(idBanque);
        }

        public System.Collections.Generic.List<WebServices100.Model.DataContract.CompteBancaire> ComptesBancaire(int pageNumber = 0, int rowsPerPage = 0)
        {
            return this.channel.ComptesBancaire(pageNumber, rowsPerPage);
        }

        /// <summary>
        /// guidUtilisateur is sent as null when omitted; Delete, Insert and Update each forward
        /// their guid as the last argument.
        /// </summary>
        public bool Delete(int idCompteBancaire, System.Nullable<System.Guid> guidUtilisateur = null)
        {
            return this.channel.Delete(idCompteBancaire, guidUtilisateur);
        }

        /// <summary>
        /// criteria and orders default to null and the page values to 0, and these defaults reach
        /// the service as they are.
        /// </summary>
        public System.Collections.Generic.List<WebServices100.Model.DataContract.CompteBancaire> GetList(WebServices100.Model.DataContract.Criteria criteria = null, System.Collections.Generic.List<WebServices100.Model.DataContract.Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            return this.channel.GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        public System.Collections.Generic.List<WebServices100.Model.DataContract.CompteBancaire> GetListByBanque(int idBanque)
        {
            return this.channel.GetListByBanque(idBanque);
        }

        public WebServices100.Model.DataContract.CompteBancaire GetById(int idCompteBancaire)
        {
            return this.channel.GetById(idCompteBancaire);
        }

        /// <summary>
        /// Lookup by abrege, while GetById takes the int id instead; each goes to its own remote
        /// operation.
        /// </summary>
        public WebServices100.Model.DataContract.CompteBancaire GetByAbrege(string abrege)
        {
            return this.channel.GetByAbrege(abrege);
        }

        public WebServices100.Model.DataContract.CompteBancaire Insert(WebServices100.Model.DataContract.CompteBancaire compteBancaire, System.Nullable<System.Guid> guidCreateur = null)
        {
            return this.channel.Insert(compteBancaire, guidCreateur);
        }

        public WebServices100.Model.DataContract.CompteBancaire Update(WebServices100.Model.DataContract.CompteBancaire compteBancaire, System.Nullable<System.Guid> guidUtilisateur = null)
        {
            return this.channel.Update(compteBancaire, guidUtilisateur);
        }
    }
}
