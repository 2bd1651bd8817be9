/*
 * Implements the delivery-address contract by forwarding each call, arguments unchanged, to a
 * channel of the same contract obtained from ClientHelper.Instance.CreateChannel. Lookups come in
 * two forms: typed keys (numeroTiers plus an int id) and all-string keys (ctnum plus id), both
 * sent as given. The channel is fixed at construction.
 */
using System;
using System.Collections.Generic;
using WebServices100.Model.DataContract;
using WebServices100.ServiceContracts.ServiceContract;

namespace WebServices100.Proxy
{
    public class AdresseLivraisonService : IAdresseLivraisonService
    {
        private IAdresseLivraisonService channel;

        public AdresseLivraisonService()
        {
            channel = ClientHelper.Instance.CreateChannel<IAdresseLivraisonService>();
        }

        public AdresseLivraisonService(string adresse)
        {
            channel = ClientHelper.Instance.CreateChannel<IAdresseLivraisonService>(adresse);
        }

        public AdresseLivraisonService(string adresse, string token)
        {
            channel = ClientHelper.Instance.CreateChannel<IAdresseLivraisonService>(adresse, token);
        }

        /// <summary>
        /// Typed form of the lookup. AdresseLivraisonById below takes both keys as strings and
        /// forwards them without parsing.
        /// </summary>
        public AdresseLivraison GetAdresseLivraison(string numeroTiers, int idAdresse)
        {
            return channel.GetAdresseLivraison(numeroTiers, idAdresse);
        }

        public AdresseLivraison AdresseLivraisonById(string ctnum, string id)
        {
            return channel.AdresseLivraisonById(ctnum, id);
        }

        public List<AdresseLivraison> GetList(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0)
        {
            return channel.GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        public List<AdresseLivraison> GetListByTiers(string numeroTiers, List<Order> orders = null)
        {
            return channel.GetListByTiers(numeroTiers, orders);
        }

        public List<AdresseLivraison> AdresseLivraisons(string ctnum)
        {
            return channel.AdresseLivraisons(ctnum);
        }

        /// <summary>
        /// Uses the same Criteria type as GetList, so one criteria object can drive both a count
        /// and a paged fetch. A null criteria is passed on as null.
        /// </summary>
        public int GetCount(Criteria criteria = null)
        {
            return channel.GetCount(criteria);
        }

        public AdresseLivraison Insert(AdresseLivraison adresse, Guid? guidCreateur = null)
        {
            return channel.Insert(adresse, guidCreateur);
        }

        public AdresseLivraison Update(AdresseLivraison adresse)
        {
            return channel.Update(adresse);
        }

        /// <summary>
        /// The bool comes straight from the channel. Nothing is caught here, so a failing call
        /// surfaces as an exception, not as false.
        /// </summary>
        public bool Delete(string numeroTiers, int idAdresse)
        {
            return channel.Delete(numeroTiers, idAdresse);
        }

        public List<AdresseLivraison> AdresseLivraisonList(int pageNumber = 0, int rowsPerPage = 0)
        {
            return channel.AdresseLivraisonList(pageNumber, rowsPerPage);
        }

        /// <summary>
        /// Returns the channel's result for this tiers and intitule pair. The wrapper itself does
        /// not look up, create or compare addresses.
        /// </summary>
        public AdresseLivraison CheckAdresseLivraison(string numeroTiers, string intitule)
        {
            return channel.CheckAdresseLivraison(numeroTiers, intitule);
        }
    }
}
