/*
 * Exposes the analytic account operations of the remote contract through a local object whose
 * methods forward their arguments untouched to a WCF channel built by ClientHelper. The channel is
 * made in the constructor and shared by all later calls, so a CompteAnalytiqueService is bound to
 * one endpoint and token.
 */
namespace WebServices100.Proxy
{
using System;
using System.Collections.Generic;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

    /// <summary>
    /// Because the class implements the contract, any operation added to ICompteAnalytiqueService
    /// needs a forwarding method here before the project compiles.
    /// </summary>
    public class CompteAnalytiqueService : WebServices100.ServiceContracts.ServiceContract.ICompteAnalytiqueService
    {
        private WebServices100.ServiceContracts.ServiceContract.ICompteAnalytiqueService channel;

        public CompteAnalytiqueService()
        {
            this.channel = ClientHelper.Instance.CreateChannel<WebServices100.ServiceContracts.ServiceContract.ICompteAnalytiqueService>();
        }

        /// <summary>
        /// Address only: ClientHelper appends the contract path and "soap" and attaches no token.
        /// </summary>
        public CompteAnalytiqueService(string adresse)
        {
            this.channel = ClientHelper.Instance.CreateChannel<WebServices100.ServiceContracts.ServiceContract.ICompteAnalytiqueService>(adresse);
        }

        public CompteAnalytiqueService(string adresse, string token)
        {
            this.channel = ClientHelper.Instance.CreateChannel<WebServices100.ServiceContracts.ServiceContract.ICompteAnalytiqueService>(adresse, token);
        }

        public System.Collections.Generic.List<WebServices100.Model.DataContract.CompteAnalytique> CompteAnalytiques(int pageNumber = 0, int rowsPerPage = 0)
        {
            return this.channel.CompteAnalytiques(pageNumber, rowsPerPage);
        }

        /// <summary>
        /// Takes the plan id as a string, while GetCompteAnalytique takes it as a short; each goes
        /// to its own remote operation without conversion.
        /// </summary>
        public WebServices100.Model.DataContract.CompteAnalytique CompteAnalytiquesPlan(string IdPlanAnalytique, string compte)
        {
            return this.channel.CompteAnalytiquesPlan(IdPlanAnalytique, compte);
        }

        public WebServices100.Model.DataContract.CompteAnalytique GetCompteAnalytique(short IdPlanAnalytique, string compte)
        {
            return this.channel.GetCompteAnalytique(IdPlanAnalytique, compte);
        }

        public System.Collections.Generic.List<WebServices100.Model.DataContract.CompteAnalytique> GetList(WebServices100.Model.DataContract.Criteria criteria = null, System.Collections.Generic.List<WebServices100.Model.DataContract.Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            return this.channel.GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        /// <summary>
        /// Insert forwards guidCreateur, which is null when omitted, while Update sends the account
        /// alone.
        /// </summary>
        public WebServices100.Model.DataContract.CompteAnalytique Insert(WebServices100.Model.DataContract.CompteAnalytique compteAnalytique, System.Nullable<System.Guid> guidCreateur = null)
        {
            return this.channel.Insert(compteAnalytique, guidCreateur);
        }

        public WebServices100.Model.DataContract.CompteAnalytique Update(WebServices100.Model.DataContract.CompteAnalytique compteAnalytique)
        {
            return this.channel.Update(compteAnalytique);
        }
    }
}
