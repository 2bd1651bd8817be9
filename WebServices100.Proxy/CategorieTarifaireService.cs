/*
 * Implements the price-category contract by forwarding each call unchanged to a channel of the
 * same contract, obtained once from ClientHelper.Instance.CreateChannel. The contract offers list,
 * index and name lookups twice: with a short index (GetByIndice) and with a string index
 * (CategorieTarifairesIndice).
 */
using System.Collections.Generic;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

namespace WebServices100.Proxy
{
    public class CategorieTarifaireService : ICategorieTarifaireService
    {
        private ICategorieTarifaireService channel;

        public CategorieTarifaireService()
        {
            channel = ClientHelper.Instance.CreateChannel<ICategorieTarifaireService>();
        }

        public CategorieTarifaireService(string adresse)
        {
            channel = ClientHelper.Instance.CreateChannel<ICategorieTarifaireService>(adresse);
        }

        public CategorieTarifaireService(string adresse, string token)
        {
            channel = ClientHelper.Instance.CreateChannel<ICategorieTarifaireService>(adresse, token);
        }

        public List<CategorieTarifaire> CategorieTarifaires()
        {
            return channel.CategorieTarifaires();
        }

        /// <summary>
        /// The index stays a string and is forwarded unparsed. GetByIndice below is the short-typed
        /// counterpart.
        /// </summary>
        public CategorieTarifaire CategorieTarifairesIndice(string indice)
        {
            return channel.CategorieTarifairesIndice(indice);
        }

        public CategorieTarifaire CategorieTarifairesName(string name)
        {
            return channel.CategorieTarifairesName(name);
        }

        /// <summary>
        /// The short index is passed along unchecked; an index that matches nothing yields whatever
        /// the channel returns.
        /// </summary>
        public CategorieTarifaire GetByIndice(short indice)
        {
            return channel.GetByIndice(indice);
        }

        public CategorieTarifaire GetByName(string name)
        {
            return channel.GetByName(name);
        }

        public List<CategorieTarifaire> GetList()
        {
            return channel.GetList();
        }
    }
}
