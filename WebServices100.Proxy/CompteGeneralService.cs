/*
 * Provides general ledger account operations through a local object that hands every call, with
 * its arguments unchanged, to a WCF channel built once by ClientHelper in the constructor. The
 * three constructors choose configuration, an address, or an address and token for that channel.
 */
namespace WebServices100.Proxy
{
using System;
using System.Collections.Generic;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

    public class CompteGeneralService : WebServices100.ServiceContracts.ServiceContract.ICompteGeneralService
    {
        /// <summary>
        /// Assigned once by the constructor that runs and read by every method.
        /// </summary>
        private WebServices100.ServiceContracts.ServiceContract.ICompteGeneralService channel;

        public CompteGeneralService()
        {
            this.channel = ClientHelper.Instance.CreateChannel<WebServices100.ServiceContracts.ServiceContract.ICompteGeneralService>();
        }

        public CompteGeneralService(string adresse)
        {
            this.channel = ClientHelper.Instance.CreateChannel<WebServices100.ServiceContracts.ServiceContract.ICompteGeneralService>(adresse);
        }

        public CompteGeneralService(string adresse, string token)
        {
            this.channel = ClientHelper.Instance.CreateChannel<WebServices100.ServiceContracts.ServiceContract.ICompteGeneralService>(adresse, token);
        }

        /// <summary>
        /// CompteGenerauxCompte and GetCompteGeneral both take an account string and return one
        /// CompteGeneral, but each calls a separate remote operation.
        /// </summary>
        public WebServices100.Model.DataContract.CompteGeneral CompteGenerauxCompte(string compte)
        {
            return this.channel.CompteGenerauxCompte(compte);
        }

        public System.Collections.Generic.List<WebServices100.Model.DataContract.CompteGeneral> CompteGeneraux(int pageNumber = 0, int rowsPerPage = 0)
        {
            return this.channel.CompteGeneraux(pageNumber, rowsPerPage);
        }

        public WebServices100.Model.DataContract.CompteGeneral GetCompteGeneral(string compte)
        {
            return this.channel.GetCompteGeneral(compte);
        }

        public System.Collections.Generic.List<WebServices100.Model.DataContract.CompteGeneral> GetList(WebServices100.Model.DataContract.Criteria criteria = null, System.Collections.Generic.List<WebServices100.Model.DataContract.Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            return this.channel.GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        /// <summary>
        /// When this class is called with useSageProcess omitted, true is sent; a call through the
        /// interface uses the interface's own default.
        /// </summary>
        public WebServices100.Model.DataContract.CompteGeneral Insert(WebServices100.Model.DataContract.CompteGeneral compte, bool useSageProcess = true, System.Nullable<System.Guid> guidCreateur = null)
        {
            return this.channel.Insert(compte, useSageProcess, guidCreateur);
        }

        /// <summary>
        /// Returns the service's boolean; the list is sent as given, including null or empty.
        /// </summary>
        public bool UpdateInfosLibres(string numeroCompte, System.Collections.Generic.List<WebServices100.Model.DataContract.InfoLibre> infoLibreList)
        {
            return this.channel.UpdateInfosLibres(numeroCompte, infoLibreList);
        }
    }
}
