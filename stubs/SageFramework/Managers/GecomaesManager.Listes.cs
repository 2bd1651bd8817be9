// Part of the accounting framework stand-in (see SageManager.cs): the commercial reference lists,
// item families and ranges, and calendars.
using System;
using System.Collections.Generic;
using Veldevo.SageFramework.DataModel;

namespace Veldevo.SageFramework.Managers
{
    public partial class GecomaesManager
    {
        public CalendrierManager CalendrierManager => new CalendrierManager(Store);
        public CategorieComptableManager CategorieComptableManager => new CategorieComptableManager(Store);
        public LookupManager<CategorieTarifaire> CategorieTarifaireManager => new LookupManager<CategorieTarifaire>(Store);
        public LookupManager<ConditionLivraison> ConditionLivraisonManager => new LookupManager<ConditionLivraison>(Store);
        public FamilleManager FamilleManager => new FamilleManager(Store);
        public GammeManager GammeManager => new GammeManager(Store);
        public LookupManager<ModeExpedition> ModeExpeditionManager => new LookupManager<ModeExpedition>(Store);
        public SoucheManager SoucheManager => new SoucheManager(Store);
    }

    public class CalendrierManager : StoreManager
    {
        public CalendrierManager(SageStore store) : base(store)
        {
        }

        public Calendrier GetCalendrier(int idCalendrier)
        {
            return Store.Table<Calendrier>().Find(o => o.Id == idCalendrier);
        }

        public List<Calendrier> GetList(Criteria criteria, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return Store.Table<Calendrier>().GetList(criteria, orders, pageNumber, rowsPerPage);
        }
    }

    /// <summary>
    /// Purchase, sales and stock categories: three lists of one type, under the names
    /// CategorieComptableAchat, CategorieComptableVente and CategorieComptableStock.
    /// </summary>
    public class CategorieComptableManager : StoreManager
    {
        public CategorieComptableManager(SageStore store) : base(store)
        {
        }

        public CategorieComptable GetByIndiceAchat(short indice) => GetByIndice("CategorieComptableAchat", indice);
        public CategorieComptable GetByNameAchat(string name) => GetByName("CategorieComptableAchat", name);
        public List<CategorieComptable> GetListAchat() => Store.Table<CategorieComptable>("CategorieComptableAchat").GetList();

        public CategorieComptable GetByIndiceVente(short indice) => GetByIndice("CategorieComptableVente", indice);
        public CategorieComptable GetByNameVente(string name) => GetByName("CategorieComptableVente", name);
        public List<CategorieComptable> GetListVente() => Store.Table<CategorieComptable>("CategorieComptableVente").GetList();

        public CategorieComptable GetByIndiceStock(short indice) => GetByIndice("CategorieComptableStock", indice);
        public CategorieComptable GetByNameStock(string name) => GetByName("CategorieComptableStock", name);
        public List<CategorieComptable> GetListStock() => Store.Table<CategorieComptable>("CategorieComptableStock").GetList();

        private CategorieComptable GetByIndice(string list, short indice)
        {
            return Store.Table<CategorieComptable>(list).Find(o => o.Id == indice);
        }

        private CategorieComptable GetByName(string list, string name)
        {
            return Store.Table<CategorieComptable>(list).Find(o => string.Equals(o.Intitule, name, StringComparison.OrdinalIgnoreCase));
        }
    }

    public class FamilleManager : StoreManager
    {
        public FamilleManager(SageStore store) : base(store)
        {
        }

        public List<Famille> GetByType(WebServices100.Model.DataContract.TypeFamille typeFamille, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return GetList(new CriteriaComparison("TypeFamille", WebServices100.Model.DataContract.ComparisonOperator.Equal, typeFamille), orders, pageNumber, rowsPerPage);
        }

        public Famille GetFamille(string code)
        {
            return Store.Table<Famille>().Find(o => string.Equals(o.Code, code, StringComparison.OrdinalIgnoreCase));
        }

        public List<Famille> GetList(Criteria criteria, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return Store.Table<Famille>().GetList(criteria, orders, pageNumber, rowsPerPage);
        }
    }

    public class GammeManager : StoreManager
    {
        public GammeManager(SageStore store) : base(store)
        {
        }

        public List<Gamme> GetList()
        {
            return Store.Table<Gamme>().GetList();
        }

        public List<GammeArticle> GetListGamme1ByRefArticle(string refArticle) => GetListGammeByRefArticle(refArticle, 1);

        public List<GammeArticle> GetListGamme2ByRefArticle(string refArticle) => GetListGammeByRefArticle(refArticle, 2);

        public List<CombinaisonGammeArticle> GetCombinaisonGammeList(Criteria criteria, List<Order> orders, int pageNumber, int rowsPerPage)
        {
            return Store.Table<CombinaisonGammeArticle>().GetList(criteria, orders, pageNumber, rowsPerPage);
        }

        public List<CombinaisonGammeArticle> GetCombinaisonGammeListByRefArticle(string refArticle)
        {
            return Store.Table<CombinaisonGammeArticle>().FindAll(o => string.Equals(o.RefArticle, refArticle, StringComparison.OrdinalIgnoreCase));
        }

        private List<GammeArticle> GetListGammeByRefArticle(string refArticle, short numeroGamme)
        {
            return Store.Table<GammeArticle>().FindAll(o => o.NumeroGamme == numeroGamme && string.Equals(o.RefArticle, refArticle, StringComparison.OrdinalIgnoreCase));
        }
    }

    public class SoucheManager : StoreManager
    {
        public SoucheManager(SageStore store) : base(store)
        {
        }

        public SoucheAchat GetSoucheAchatByIndice(int id) => new LookupManager<SoucheAchat>(Store).GetByIndice(id);
        public SoucheAchat GetSoucheAchatByName(string nomSouche) => new LookupManager<SoucheAchat>(Store).GetByName(nomSouche);
        public List<SoucheAchat> GetSoucheAchatList() => new LookupManager<SoucheAchat>(Store).GetList();

        public SoucheInterne GetSoucheInterneByIndice(int id) => new LookupManager<SoucheInterne>(Store).GetByIndice(id);
        public SoucheInterne GetSoucheInterneByName(string nomSouche) => new LookupManager<SoucheInterne>(Store).GetByName(nomSouche);
        public List<SoucheInterne> GetSoucheInterneList() => new LookupManager<SoucheInterne>(Store).GetList();

        public SoucheVente GetSoucheVenteByIndice(int id) => new LookupManager<SoucheVente>(Store).GetByIndice(id);
        public SoucheVente GetSoucheVenteByName(string nomSouche) => new LookupManager<SoucheVente>(Store).GetByName(nomSouche);
        public List<SoucheVente> GetSoucheVenteList() => new LookupManager<SoucheVente>(Store).GetList();
    }
}
