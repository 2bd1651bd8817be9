// Part of the accounting framework stand-in (see SageManager.cs): delivery addresses of third parties.
using System;
using System.Collections.Generic;
using Veldevo.SageFramework.DataModel;

namespace Veldevo.SageFramework.Managers
{
    public partial class GecomaesManager
    {
        public AdresseLivraisonManager AdresseLivraisonManager => new AdresseLivraisonManager(Store);
    }

    /// <summary>
    /// Delivery addresses, keyed by the third party's number and the address's id.
    /// </summary>
    public class AdresseLivraisonManager : StoreManager
    {
        public AdresseLivraisonManager(SageStore store) : base(store)
        {
        }

        private static Func<AdresseLivraison, bool> ByKey(string numeroTiers, int idAdresse)
        {
            return o => string.Equals(o.NumeroTiers, numeroTiers, StringComparison.OrdinalIgnoreCase) && o.Id == idAdresse;
        }

        public AdresseLivraison GetAdresseLivraison(string numeroTiers, int idAdresse)
        {
            return Store.Table<AdresseLivraison>().Find(ByKey(numeroTiers, idAdresse));
        }

        public IEnumerable<AdresseLivraison> GetList(Criteria criteria, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return Store.Table<AdresseLivraison>().GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        public IEnumerable<AdresseLivraison> GetListByTiers(string numeroTiers, List<Order> orders)
        {
            return Store.Table<AdresseLivraison>().GetList(new CriteriaComparison("NumeroTiers", WebServices100.Model.DataContract.ComparisonOperator.Equal, numeroTiers), orders);
        }

        public int GetCount(Criteria criteria)
        {
            return Store.Table<AdresseLivraison>().GetCount(criteria);
        }

        /// <summary>
        /// An address belongs to a stored third party; gives the stored address with its id.
        /// </summary>
        public AdresseLivraison Insert(AdresseLivraison adresse, Guid? guidCreateur)
        {
            TiersManager.Require(Store, adresse.NumeroTiers);
            return Store.Table<AdresseLivraison>().Insert(adresse);
        }

        public void Update(AdresseLivraison adresse)
        {
            Store.Table<AdresseLivraison>().Update(ByKey(adresse.NumeroTiers, adresse.Id), adresse);
        }

        public void Delete(string numeroTiers, int idAdresse)
        {
            if (Store.Table<AdresseLivraison>().Delete(ByKey(numeroTiers, idAdresse)) == 0)
            {
                throw new InvalidOperationException($"L'adresse [{idAdresse}] du tiers [{numeroTiers}] est introuvable.");
            }
        }

        public AdresseLivraison CheckAdresseLivraison(string numeroTiers, string intitule)
        {
            return Store.Table<AdresseLivraison>().Find(o => string.Equals(o.NumeroTiers, numeroTiers, StringComparison.OrdinalIgnoreCase)
                && string.Equals(o.Intitule, intitule, StringComparison.OrdinalIgnoreCase));
        }
    }
}
