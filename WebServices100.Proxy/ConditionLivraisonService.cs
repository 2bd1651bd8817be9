/*
 * Implements the delivery-condition contract by forwarding every call unchanged to a channel
 * obtained once at construction from ClientHelper.Instance.CreateChannel. Each lookup exists in a
 * string-indexed form (ConditionsLivraison…) and a short-indexed form (GetBy…, GetList).
 */
using System.Collections.Generic;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

namespace WebServices100.Proxy
{
    public class ConditionLivraisonService : IConditionLivraisonService
    {
        private IConditionLivraisonService channel;

        public ConditionLivraisonService()
        {
            channel = ClientHelper.Instance.CreateChannel<IConditionLivraisonService>();
        }

        public ConditionLivraisonService(string adresse)
        {
            channel = ClientHelper.Instance.CreateChannel<IConditionLivraisonService>(adresse);
        }

        public ConditionLivraisonService(string adresse, string token)
        {
            channel = ClientHelper.Instance.CreateChannel<IConditionLivraisonService>(adresse, token);
        }

        public List<ConditionLivraison> ConditionsLivraison()
        {
            return channel.ConditionsLivraison();
        }

        /// <summary>
        /// The string index is not parsed or validated here. GetByIndice is the short-typed
        /// equivalent.
        /// </summary>
        public ConditionLivraison ConditionsLivraisonIndice(string indice)
        {
            return channel.ConditionsLivraisonIndice(indice);
        }

        public ConditionLivraison ConditionsLivraisonName(string name)
        {
            return channel.ConditionsLivraisonName(name);
        }

        /// <summary>
        /// The short index is forwarded unchecked, and the result is exactly what the channel
        /// returns.
        /// </summary>
        public ConditionLivraison GetByIndice(short indice)
        {
            return channel.GetByIndice(indice);
        }

        public ConditionLivraison GetByName(string name)
        {
            return channel.GetByName(name);
        }

        public List<ConditionLivraison> GetList()
        {
            return channel.GetList();
        }
    }
}
