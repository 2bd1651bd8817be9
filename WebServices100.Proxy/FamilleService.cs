using System.Collections.Generic;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;
using System.ServiceModel;

namespace WebServices100.Proxy
{
    public class FamilleService : IFamilleService
    {
        private IFamilleService channel;

        public FamilleService()
        {
            this.channel = ClientHelper.Instance.CreateChannel<IFamilleService>();
        }

        public FamilleService(string adresse)
        {
            this.channel = ClientHelper.Instance.CreateChannel<IFamilleService>(adresse, "");
        }

        public FamilleService(string adresse,string token)
        {
            this.channel = ClientHelper.Instance.CreateChannel<IFamilleService>(adresse, token);
        }

        public Famille FamillesCode(string code)
        {
            return channel.FamillesCode(code);
        }

        public List<Famille> Familles(int pageNumber = 0, int rowsPerPage = 0)
        {
            return channel.Familles(pageNumber, rowsPerPage);
        }

        /// <summary>
        /// The family type is text here; GetByType takes the TypeFamille enum and also accepts
        /// orders. The proxy does not convert between the two forms.
        /// </summary>
        public List<Famille> FamillesType(string typeFamille, int pageNumber = 0, int rowsPerPage = 0)
        {
            return channel.FamillesType(typeFamille, pageNumber, rowsPerPage);
        }

        public List<Famille> GetByType(TypeFamille typeFamille, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            return channel.GetByType(typeFamille, orders, pageNumber, rowsPerPage);
        }

        /// <summary>
        /// Same code-based lookup as FamillesCode, but sent as a separate channel operation.
        /// </summary>
        public Famille GetFamille(string code)
        {
            return channel.GetFamille(code);
        }

        /// <summary>
        /// A null criteria and the zero paging defaults are forwarded unchanged.
        /// </summary>
        public List<Famille> GetList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            return channel.GetList(criteria, orders, pageNumber, rowsPerPage);
        }
    }
}
