/*
 * Declares the WCF operations on stock: depots, locations within a depot, lots or serial numbers,
 * and stock quantities per depot or per location. Most operations come in pairs, a Get-prefixed
 * one with typed arguments and a companion that takes the same identifiers as strings, often with
 * fewer options: the companion lists take only paging, not Criteria and Order. Optional range ids
 * (idGamme1, idGamme2) default to 0 in the typed forms and to "0" in the string forms.
 */
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface IStockService
    {
        [OperationContract]
        Depot GetDepot(int idDepot);

        [OperationContract]
        Depot DepotsById(string id);

        [OperationContract]
        Emplacement GetEmplacement(int idDepot, int idEmplacement);

        [OperationContract]
        Emplacement EmplacementsDepotById(string idDepot, string idEmplacement);

        /// <summary>
        /// These defaults are C# optional values: the compiler inserts them into each call made
        /// from code built against this interface, and they are not part of the WCF service
        /// description.
        /// </summary>
        [OperationContract]
        Emplacement GetEmplacementParDefaut(string refArticle, int idDepot, int idGamme1 = 0, int idGamme2 = 0);

        /// <summary>
        /// The string form keeps the same defaults as text, so a caller that omits both range ids
        /// sends "0", not an empty string.
        /// </summary>
        [OperationContract]
        Emplacement EmplacementDefaut(string refArticle, string idDepot, string idGamme1 = "0", string idGamme2 = "0");

        [OperationContract]
        List<Depot> GetListDepot(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        List<Depot> Depots(int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        List<Emplacement> GetListEmplacement(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        List<Emplacement> Emplacements(int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        List<Emplacement> GetListEmplacementByDepot(int idDepot);

        [OperationContract]
        List<Emplacement> EmplacementsDepot(string idDepot);

        [OperationContract]
        List<LotSerie> GetListLotSerie(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);

        /// <summary>
        /// idDepot defaults to 0 here and to "0" in ListLotSerieDisponible; LotSeriesArticle takes
        /// only the article reference.
        /// </summary>
        [OperationContract]
        List<LotSerie> GetListLotSerieDisponible(string refArticle, int idDepot = 0);

        [OperationContract]
        List<LotSerie> ListLotSerieDisponible(string refArticle, string idDepot = "0");

        [OperationContract]
        List<LotSerie> LotSeriesArticle(string refArticle);

        /// <summary>
        /// The quantity is a decimal here, while CombinaisonLotSeries takes both the depot id and
        /// the quantity as strings.
        /// </summary>
        [OperationContract]
        List<LotSerie> GetCombinaisonLotSerie(string refArticle, int idDepot, decimal quantite);

        [OperationContract]
        List<LotSerie> CombinaisonLotSeries(string refArticle, string idDepot, string quantite);

        [OperationContract]
        List<StockDepot> GetListStock(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        List<StockDepot> StockDepots(int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        List<StockEmplacement> GetListStockEmplacement(string refArticle, int idDepot, int idGamme1 = 0, int idGamme2 = 0);

        [OperationContract]
        List<StockEmplacement> StockEmplacements(string refArticle, string idDepot, string idGamme1 = "0", string idGamme2 = "0");

        /// <summary>
        /// Takes the same filter and paging parameters as GetListStock and returns the same
        /// StockDepot type, but has no string companion.
        /// </summary>
        [OperationContract]
        List<StockDepot> GetListStockGamme(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        StockDepot GetStockByRefArticle(string refArticle, int idDepot);

        [OperationContract]
        StockDepot StockDepotArticle(string refArticle, string idDepot);

        [OperationContract]
        StockDepot GetStockByRefArticleGamme(string refArticle, int idDepot, int idGamme1, int idGamme2);

        [OperationContract]
        StockDepot StockDepotGamme(string refArticle, string idDepot, string idGamme1, string idGamme2);

        /// <summary>
        /// The location stock lookup needs both a depot id and a location id; only the two range
        /// ids are optional.
        /// </summary>
        [OperationContract]
        StockEmplacement GetStockEmplacement(string refArticle, int idDepot, int idEmplacement, int idGamme1 = 0, int idGamme2 = 0);

        [OperationContract]
        StockEmplacement StockEmplacementById(string refArticle, string idDepot, string idEmplacement, string idGamme1 = "0", string idGamme2 = "0");
    }
}
