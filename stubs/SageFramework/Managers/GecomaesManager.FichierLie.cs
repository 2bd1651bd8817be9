// Part of the accounting framework stand-in (see SageManager.cs): the records of the files linked
// to items and to documents (the files themselves are on disk, under the environment's folder).
using System;
using System.Collections.Generic;
using Veldevo.SageFramework.DataModel;

namespace Veldevo.SageFramework.Managers
{
    public partial class GecomaesManager
    {
        public FichierLieManager FichierLieManager => new FichierLieManager(Store);
    }

    /// <summary>
    /// Linked files of items (by item reference) and of documents (by document type and number).
    /// </summary>
    public class FichierLieManager : StoreManager
    {
        public FichierLieManager(SageStore store) : base(store)
        {
        }

        public FichierLieArticle GetFichierLieArticleById(int id)
        {
            return Store.Table<FichierLieArticle>().Find(o => o.Id == id);
        }

        public List<FichierLieArticle> GetFichiersLiesArticle(string refArticle)
        {
            return Store.Table<FichierLieArticle>().FindAll(o => string.Equals(o.Reference, refArticle, StringComparison.OrdinalIgnoreCase));
        }

        public List<FichierLieArticle> GetFichiersLiesArticle(List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return Store.Table<FichierLieArticle>().GetList(null, orders, pageNumber, rowsPerPage);
        }

        public void InsertFichierLieArticle(FichierLieArticle fichierLieArticle, Guid? guidCreateur)
        {
            Store.Table<FichierLieArticle>().Insert(fichierLieArticle);
        }

        public void DeleteFichierLieArticle(int id)
        {
            Store.Table<FichierLieArticle>().Delete(o => o.Id == id);
        }

        public FichierLieDocument GetFichierLieDocumentById(int id)
        {
            return Store.Table<FichierLieDocument>().Find(o => o.Id == id);
        }

        public List<FichierLieDocument> GetFichiersLiesDocument(WebServices100.Model.DataContract.TypeDocument typeDocument, string numeroDocument)
        {
            return Store.Table<FichierLieDocument>().FindAll(o => o.TypeDocument == typeDocument && string.Equals(o.NumeroDocument, numeroDocument, StringComparison.OrdinalIgnoreCase));
        }

        public void InsertFichierLiesDocument(FichierLieDocument fichierLieDocument, Guid? guidCreateur)
        {
            Store.Table<FichierLieDocument>().Insert(fichierLieDocument);
        }

        public void DeleteFichierLieDocument(int id)
        {
            Store.Table<FichierLieDocument>().Delete(o => o.Id == id);
        }
    }
}
