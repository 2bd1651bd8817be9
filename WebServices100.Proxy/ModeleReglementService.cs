/*
 * Implements the payment-model contract by forwarding each call unchanged to a channel of the same
 * contract, set once by the constructor through ClientHelper.Instance.CreateChannel. Lookups exist
 * in typed (GetBy…, GetList) and string-indexed (ModelesReglement…) forms.
 */
using System.Collections.Generic;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

namespace WebServices100.Proxy
{
    public class ModeleReglementService : IModeleReglementService
    {
        private IModeleReglementService channel;

        public ModeleReglementService()
        {
            channel = ClientHelper.Instance.CreateChannel<IModeleReglementService>();
        }

        public ModeleReglementService(string adresse)
        {
            channel = ClientHelper.Instance.CreateChannel<IModeleReglementService>(adresse);
        }

        public ModeleReglementService(string adresse, string token)
        {
            channel = ClientHelper.Instance.CreateChannel<IModeleReglementService>(adresse, token);
        }

        /// <summary>
        /// The index here is an int, not the short used by the price-category and
        /// delivery-condition proxies, so callers cannot reuse one index variable across all three.
        /// </summary>
        public ModeleReglement GetByIndice(int indice)
        {
            return channel.GetByIndice(indice);
        }

        /// <summary>
        /// The string index is forwarded without conversion to int.
        /// </summary>
        public ModeleReglement ModelesReglementIndice(string indice)
        {
            return channel.ModelesReglementIndice(indice);
        }

        public ModeleReglement GetByName(string name)
        {
            return channel.GetByName(name);
        }

        public ModeleReglement ModelesReglementName(string name)
        {
            return channel.ModelesReglementName(name);
        }

        public List<ModeleReglement> GetList()
        {
            return channel.GetList();
        }

        public List<ModeleReglement> ModelesReglement()
        {
            return channel.ModelesReglement();
        }
    }
}
