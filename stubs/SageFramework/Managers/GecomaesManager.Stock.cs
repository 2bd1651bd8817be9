// Part of the accounting framework stand-in (see SageManager.cs): depots, locations, stock and
// lots.
using System;
using System.Collections.Generic;
using System.Linq;
using Veldevo.SageFramework.DataModel;

namespace Veldevo.SageFramework.Managers
{
    public partial class GecomaesManager
    {
        public StockManager StockManager => new StockManager(Store);
    }

    /// <summary>
    /// Stock of the items: by depot (an item's own stock has ranges 0, the stock of its ranges
    /// has them set), by location, and by lot.
    /// </summary>
    public class StockManager : StoreManager
    {
        public StockManager(SageStore store) : base(store)
        {
        }

        public Depot GetDepot(int idDepot)
        {
            return Store.Table<Depot>().Find(o => o.Id == idDepot);
        }

        public List<Depot> GetListDepot(Criteria criteria, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return Store.Table<Depot>().GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        public Emplacement GetEmplacement(int idDepot, int idEmplacement)
        {
            return Store.Table<Emplacement>().Find(o => o.IdDepot == idDepot && o.Id == idEmplacement);
        }

        public List<Emplacement> GetListEmplacement(Criteria criteria, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return Store.Table<Emplacement>().GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        public List<Emplacement> GetListEmplacementByDepot(int idDepot)
        {
            return Store.Table<Emplacement>().FindAll(o => o.IdDepot == idDepot);
        }

        /// <summary>
        /// The location that the item's stock in the depot names as its default one.
        /// </summary>
        public Emplacement GetEmplacementParDefaut(string refArticle, int idDepot, int idGamme1, int idGamme2)
        {
            StockDepot stock = GetStockByRefArticleGamme(refArticle, idDepot, idGamme1, idGamme2);
            return stock == null ? null : GetEmplacement(idDepot, stock.IdEmplacementPrincipal);
        }

        public List<StockDepot> GetListStock(Criteria criteria, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return new SageTable<StockDepot>(Store.Table<StockDepot>().FindAll(o => o.IdGamme1 == 0 && o.IdGamme2 == 0)).GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        public List<StockDepot> GetListStockGamme(Criteria criteria, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return new SageTable<StockDepot>(Store.Table<StockDepot>().FindAll(o => o.IdGamme1 != 0 || o.IdGamme2 != 0)).GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        public StockDepot GetStockByRefArticle(string refArticle, int idDepot)
        {
            return GetStockByRefArticleGamme(refArticle, idDepot, 0, 0);
        }

        public StockDepot GetStockByRefArticleGamme(string refArticle, int idDepot, int idGamme1, int idGamme2)
        {
            return Store.Table<StockDepot>().Find(o => Same(o.RefArticle, refArticle) && o.IdDepot == idDepot && o.IdGamme1 == idGamme1 && o.IdGamme2 == idGamme2);
        }

        public List<StockEmplacement> GetListStockEmplacement(string refArticle, int idDepot, int idGamme1, int idGamme2)
        {
            return Store.Table<StockEmplacement>().FindAll(o => Same(o.RefArticle, refArticle) && o.IdDepot == idDepot && o.IdGamme1 == idGamme1 && o.IdGamme2 == idGamme2);
        }

        public StockEmplacement GetStockEmplacement(string refArticle, int idDepot, int idEmplacement, int idGamme1, int idGamme2)
        {
            return GetListStockEmplacement(refArticle, idDepot, idGamme1, idGamme2).FirstOrDefault(o => o.IdEmplacement == idEmplacement);
        }

        public List<LotSerie> GetListLotSerie(Criteria criteria, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return Store.Table<LotSerie>().GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        /// <summary>
        /// Lots of the item with a quantity left, in one depot or (depot 0) in all.
        /// </summary>
        public List<LotSerie> GetListLotSerieDisponible(string refArticle, int idDepot)
        {
            return Store.Table<LotSerie>().FindAll(o => Same(o.RefArticle, refArticle) && (idDepot == 0 || o.IdDepot == idDepot) && o.Quantite > 0);
        }

        /// <summary>
        /// The available lots of the item in the depot, taken in order until they cover the
        /// quantity (all of them when they do not).
        /// </summary>
        public List<LotSerie> GetCombinaisonLotSerie(string refArticle, int idDepot, decimal quantite)
        {
            List<LotSerie> lots = new List<LotSerie>();
            foreach (LotSerie lot in GetListLotSerieDisponible(refArticle, idDepot))
            {
                if (lots.Sum(o => o.Quantite) >= quantite)
                    break;
                lots.Add(lot);
            }
            return lots;
        }
    }
}
