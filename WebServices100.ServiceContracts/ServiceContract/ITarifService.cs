/*
 * Declares the WCF pricing contract: article prices per price category, customer prices, supplier
 * prices, quantity or amount discounts, discounts per customer and item family, insert, update and
 * delete for some of these, and a unit-price computation for a document line. As in the other
 * contracts, many Get operations have a companion that takes identifiers as strings and only
 * paging instead of Criteria and Order. Companions do not always keep the same argument order or
 * defaults, so match arguments by name, not by position.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using WebServices100.Model.DataContract;

namespace WebServices100.ServiceContracts.ServiceContract
{
    [ServiceContract]
    public interface ITarifService
    {
        /// <summary>
        /// GetListTarifArticle (one article) and GetListTarifArticles (filtered list) differ by one
        /// letter; WCF requires operation names to be unique within a contract, so any added
        /// overload needs its own name or an explicit Name on OperationContract.
        /// </summary>
        [OperationContract]
        List<TarifArticle> GetListTarifArticle(string refArticle);

        [OperationContract]
        List<TarifArticle> TarifArticlesByRefArticle(string refArticle);

        [OperationContract]
        List<TarifArticle> GetListTarifArticles(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        List<TarifClient> GetListTarifClient(string numeroTiers);

        [OperationContract]
        List<TarifClient> GetListTarifClients(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);

        /// <summary>
        /// This takes the supplier number first and the article second;
        /// TarifFournisseursByArticleAndFournisseur takes the article first.
        /// </summary>
        [OperationContract]
        List<TarifFournisseur> GetListTarifFournisseurs(string numeroFournisseur, string refArticle);

        [OperationContract]
        List<TarifFournisseur> TarifFournisseursByArticleAndFournisseur(string article, string fournisseur);

        [OperationContract]
        List<TarifFournisseur> GetListTarifFournisseursCritere(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        TarifArticle GetTarifArticle(string refArticle, short idCategorieTarifaire);

        [OperationContract]
        TarifArticle TarifArticleByCategorie(string article, string cattarif);

        /// <summary>
        /// This form names the ranges by label; intituleGamme2 defaults to an empty string, whereas
        /// the id forms default the second range to 0 or "0".
        /// </summary>
        [OperationContract]
        TarifArticle GetTarifArticleGammeIntitule(string refArticle, short idCategorieTarifaire, string intituleGamme1, string intituleGamme2 = "");

        [OperationContract]
        TarifArticle TarifArticlesGammeIntitule(string refArticle, string idCategorieTarifaire, string intituleGamme1, string intituleGamme2 = "");

        [OperationContract]
        TarifArticle GetTarifArticleGamme(string refArticle, short idCategorieTarifaire, int gamme1, int gamme2 = 0);

        [OperationContract]
        TarifArticle TarifArticlesGamme(string refArticle, string idCategorieTarifaire, string idGamme1, string idGamme2 = "0");

        [OperationContract]
        TarifClient GetTarifClient(string refArticle, string numeroTiers);

        [OperationContract]
        TarifClient TarifClientsArticle(string refArticle, string numeroTiers);

        [OperationContract]
        TarifClient GetTarifClientGammeIntitule(string refArticle, string numeroTiers, string intituleGamme1, string intituleGamme2 = "");

        /// <summary>
        /// Unlike GetTarifClientGammeIntitule, this companion gives intituleGamme2 no default, so
        /// every caller must pass it.
        /// </summary>
        [OperationContract]
        TarifClient TarifClientsGammeIntitule(string refArticle, string numeroTiers, string intituleGamme1, string intituleGamme2);

        [OperationContract]
        TarifClient GetTarifClientGamme(string refArticle, string numeroTiers, int idGamme1, int idGamme2 = 0);

        /// <summary>
        /// This companion takes idGamme1 as a string but idGamme2 as an int defaulting to 0.
        /// </summary>
        [OperationContract]
        TarifClient TarifClientsGamme(string refArticle, string numeroTiers, string idGamme1, int idGamme2 = 0);

        [OperationContract]
        TarifFournisseur GetTarifFournisseur(string numeroFournisseur, string refArticle, int idGamme1 = 0, int idGamme2 = 0);

        /// <summary>
        /// The order here is article then supplier, the reverse of GetTarifFournisseur, and the
        /// range ids are strings defaulting to "0".
        /// </summary>
        [OperationContract]
        TarifFournisseur TarifFournisseursGamme(string refArticle, string numeroFournisseur, string idGamme1 = "0", string idGamme2 = "0");

        /// <summary>
        /// Both upserts answer with a bool instead of the record, and take an optional nullable
        /// creator Guid.
        /// </summary>
        [OperationContract]
        bool InsertOrUpdateTarifClient(TarifClient tarif, System.Guid? guidCreateur = null);

        [OperationContract]
        bool InsertOrUpdateTarifArticle(TarifArticle tarif, System.Guid? guidCreateur = null);

        /// <summary>
        /// Both deletes receive the whole price record, not only its keys.
        /// </summary>
        [OperationContract]
        bool DeleteTarifClient(TarifClient tarif);

        [OperationContract]
        bool DeleteTarifArticle(TarifArticle tarif);

        /// <summary>
        /// These companion lists take only paging, plus a category id, article or tiers number as
        /// text; TarifClientsArticleGamme takes its range ids as ints defaulting to 0.
        /// </summary>
        [OperationContract]
        List<TarifArticle> TarifArticlesCategorie(string idCatTarif, int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        List<TarifClient> TarifClientsArticleGamme(string refArticle, int idGamme1 = 0, int idGamme2 = 0);

        [OperationContract]
        List<TarifArticle> TarifArticles(int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        List<TarifClient> TarifClients(string numeroTiers = "", int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        List<TarifFournisseur> TarifFournisseursByFournisseur(string fournisseur = "", int pageNumber = 0, int rowsPerPage = 0);

        /// <summary>
        /// Single discount lookups come in eight forms: by customer or by price category, on
        /// quantity or on amount, with range ids or with range labels. Quantity and amount arrive
        /// as strings; range ids default to "0" and the second range label to an empty string.
        /// </summary>
        [OperationContract]
        TarifRemise GetTarifRemiseSurQuantiteByClientAndRefArticle(string numeroTiers, string refArticle, string quantite, string idGamme1 = "0", string idGamme2 = "0");

        [OperationContract]
        TarifRemise GetTarifRemiseSurMontantByClientAndRefArticle(string numeroTiers, string refArticle, string montant, string idGamme1 = "0", string idGamme2 = "0");

        [OperationContract]
        TarifRemise GetTarifRemiseSurQuantiteByCategorieTarifaireAndRefArticle(string idCategorieTarifaire, string refArticle, string quantite, string idGamme1 = "0", string idGamme2 = "0");

        [OperationContract]
        TarifRemise GetTarifRemiseSurMontantByCategorieTarifaireAndRefArticle(string idCategorieTarifaire, string refArticle, string montant, string idGamme1 = "0", string idGamme2 = "0");

        [OperationContract]
        TarifRemise GetTarifRemiseSurQuantiteByClientAndRefArticleWithIntitulesGammes(string numeroTiers, string refArticle, string quantite, string intituleGamme1, string intituleGamme2 = "");

        [OperationContract]
        TarifRemise GetTarifRemiseSurMontantByClientAndRefArticleWithIntitulesGammes(string numeroTiers, string refArticle, string montant, string intituleGamme1, string intituleGamme2 = "");

        [OperationContract]
        TarifRemise GetTarifRemiseSurQuantiteByCategorieTarifaireAndRefArticleWithIntitulesGammes(string idCategorieTarifaire, string refArticle, string quantite, string intituleGamme1, string intituleGamme2 = "");

        [OperationContract]
        TarifRemise GetTarifRemiseSurMontantByCategorieTarifaireAndRefArticleWithIntituleGammes(string idCategorieTarifaire, string refArticle, string montant, string intituleGamme1, string intituleGamme2 = "");

        /// <summary>
        /// The list forms return IList&lt;TarifRemise&gt;; the category forms take the category as
        /// a short, and range ids default to 0.
        /// </summary>
        [OperationContract]
        IList<TarifRemise> GetListTarifRemiseClient(string numeroTiers, string refArticle, int idGamme1 = 0, int idGamme2 = 0);

        [OperationContract]
        IList<TarifRemise> GetListTarifRemiseCategorieTarifaire(short idCategorieTarifaire, string refArticle, int idGamme1 = 0, int idGamme2 = 0);

        [OperationContract]
        IList<TarifRemise> GetListTarifRemiseClientWithIntitulesGammes(string numeroTiers, string refArticle, string intituleGamme1, string intituleGamme2 = "");

        [OperationContract]
        IList<TarifRemise> GetListTarifRemiseCategorieTarifaireWithIntitulesGammes(short idCategorieTarifaire, string refArticle, string intituleGamme1, string intituleGamme2 = "");

        /// <summary>
        /// Update and insert of family discounts exist for one record and for a list, each
        /// returning the type it received; only the inserts take an optional creator Guid.
        /// </summary>
        [OperationContract]
        RemiseFamilleClient UpdateRemiseFamilleClient(RemiseFamilleClient remiseFamilleClient);

        [OperationContract]
        List<RemiseFamilleClient> UpdateListRemiseFamilleClient(List<RemiseFamilleClient> remiseFamilleClientList);

        [OperationContract]
        RemiseFamilleClient InsertRemiseFamilleClient(RemiseFamilleClient remiseFamilleClient, System.Guid? guidCreateur = null);

        [OperationContract]
        List<RemiseFamilleClient> InsertListRemiseFamilleClient(List<RemiseFamilleClient> remiseFamilleClientList, System.Guid? guidCreateur = null);

        [OperationContract]
        List<RemiseFamilleClient> GetListRemiseFamilleClient(Criteria criteria = null, List<Order> orders = null, int pageNumber = 0, int rowsPerPage = 0);

        [OperationContract]
        List<RemiseFamilleClient> RemisesFamilleClient(int pageNumber = 0, int rowsPerPage = 0);

        /// <summary>
        /// Two lists filter by family code or by customer number; GetRemiseFamilleClient and the
        /// delete each need both keys.
        /// </summary>
        [OperationContract]
        List<RemiseFamilleClient> GetListRemiseFamilleClientByCodeFamille(string codeFamille);

        [OperationContract]
        List<RemiseFamilleClient> GetListRemiseFamilleClientByNumeroClient(string numeroClient);

        [OperationContract]
        RemiseFamilleClient GetRemiseFamilleClient(string codeFamille, string numeroClient);

        [OperationContract]
        bool DeletRemiseFamilleClient(string codeFamille, string numeroTiers);

        /// <summary>
        /// Takes all its inputs in one PrixUnitaireLigneArticleParams object and returns a
        /// PrixUnitaireLigneArticle.
        /// </summary>
        [OperationContract]
        PrixUnitaireLigneArticle GetPrixUnitaireLigneArticle(PrixUnitaireLigneArticleParams parameters);
    }
}
