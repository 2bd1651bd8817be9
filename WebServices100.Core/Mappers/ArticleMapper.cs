/*
 * Converts article-related objects between the Sage data model (Veldevo.SageFramework.DataModel)
 * and the web service data contracts (Model.DataContract). There is one Map overload per type and
 * direction, so C# overload resolution picks the conversion from the argument's static type. The
 * typed single-object overloads return null for null input. Otherwise they let ValueInjecter's
 * Mapper.Map create the target and copy matching properties, then set the members they list by
 * hand. Nested fixed costs, sub-catalogues and statistic values go back through this class's own
 * overloads, and free information goes through InfoLibreMapper.Instance. The class keeps no state
 * between calls.
 */
using Omu.ValueInjecter;
using Veldevo.SageFramework.Common;
using Veldevo.SageFramework.DataModel;
using System.Collections.Generic;
using System.Linq;

namespace WebServices100.Core.Mappers
{
    public class ArticleMapper
    {
        /// <summary>
        /// Holds the shared mapper and stays null until Instance is first read. The class has no
        /// instance fields, so the shared object and any separately constructed one behave the
        /// same.
        /// </summary>
        private static ArticleMapper instance = null;

        /// <summary>
        /// Lock object used only by Instance, so that the first creation is serialised across
        /// threads.
        /// </summary>
        private static readonly object padlock = new object();

        public static ArticleMapper Instance
        {
            get
            {
                // The unlocked check lets every read after the first return at once without taking
                // the lock.
                if (instance == null)
                {
                    lock (padlock)
                    {
                        // Checked again inside the lock because two threads can both see null at
                        // the outer check. The second thread to enter then finds the object the
                        // first one created and does not build another.
                        if (instance == null)
                        {
                            instance = new ArticleMapper();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Public, so callers may also create their own mapper next to the shared Instance.
        /// </summary>
        public ArticleMapper()
        {
        }

        /// <summary>
        /// Keeps only ArticleStandard and ArticleGamme items. Items of any other Article subtype,
        /// and null items, fail both type tests and are dropped, so [ArticleStandard, null,
        /// ArticleGamme] yields two entries. The list itself must not be null, because foreach over
        /// a null reference throws NullReferenceException.
        /// </summary>
        public List<Model.DataContract.Article> Map(List<Article> list)
        {
            List<Model.DataContract.Article> articles = new List<Model.DataContract.Article>();
            foreach (Article item in list)
            {
                // The as casts give the argument a static type of ArticleStandard or ArticleGamme,
                // so the typed overloads are chosen rather than the Map(Article) dispatcher.
                if (item is ArticleStandard)
                {
                    articles.Add(Map(item as ArticleStandard));
                }
                else if (item is ArticleGamme)
                {
                    articles.Add(Map(item as ArticleGamme));
                }
            }
            return articles;
        }

        /// <summary>
        /// Dispatches on the runtime type for callers holding a plain Article. Returns null for
        /// null and for subtypes other than ArticleStandard and ArticleGamme.
        /// </summary>
        public Model.DataContract.Article Map(Article objet)
        {
            if (objet is ArticleStandard)
            {
                // Without the cast the argument's static type stays Article. Overload resolution
                // would then pick this same method again, and it would recurse until the stack
                // overflows.
                return Map(objet as ArticleStandard);
            }
            if (objet is ArticleGamme)
            {
                return Map(objet as ArticleGamme);
            }
            return null;
        }

        /// <summary>
        /// Mirror of the dispatcher above for data contracts. It turns
        /// Model.DataContract.ArticleStandard and ArticleGamme into their Sage types and returns
        /// null for anything else.
        /// </summary>
        public Article Map(Model.DataContract.Article objet)
        {
            if (objet is Model.DataContract.ArticleStandard)
            {
                return Map(objet as Model.DataContract.ArticleStandard);
            }
            if (objet is Model.DataContract.ArticleGamme)
            {
                return Map(objet as Model.DataContract.ArticleGamme);
            }
            return null;
        }

        /// <summary>
        /// Builds the web contract for a standard article. The lines after Mapper.Map set the
        /// listed members explicitly, so their values do not depend on what the convention copy
        /// matched.
        /// </summary>
        public Model.DataContract.ArticleStandard Map(ArticleStandard objet)
        {
            if (objet == null)
            {
                return null;
            }
            // ValueInjecter's Mapper.Map<T> creates a new T and fills it from the source by
            // matching property names and types.
            Model.DataContract.ArticleStandard articleStandard = Mapper.Map<Model.DataContract.ArticleStandard>(objet);
            articleStandard.TypeNomenclature = objet.TypeNomenclature;
            articleStandard.TypeSuiviStock = objet.TypeSuiviStock;
            articleStandard.TypeEscompte = objet.TypeEscompte;
            articleStandard.UnitePoids = objet.UnitePoids;
            // Free information is converted by InfoLibreMapper, and its result replaces whatever
            // the property held after Mapper.Map.
            articleStandard.InfosLibres = InfoLibreMapper.Instance.Map(objet.InfosLibres);
            // Each of the three fixed-cost slots goes through Map(FraisFixe). The contract
            // therefore gets its own FraisFixe contract objects, and a null fixed cost stays null.
            articleStandard.FraisFixe1 = Map(objet.FraisFixe1);
            articleStandard.FraisFixe2 = Map(objet.FraisFixe2);
            articleStandard.FraisFixe3 = Map(objet.FraisFixe3);
            articleStandard.Nature = objet.Nature;
            articleStandard.TypeLancement = objet.TypeLancement;
            articleStandard.Cycle = objet.Cycle;
            articleStandard.Criticite = objet.Criticite;
            return articleStandard;
        }

        /// <summary>
        /// Reverse of the method above with the same member list, building a Sage ArticleStandard
        /// from its contract. Keep both in step when a member is added.
        /// </summary>
        public ArticleStandard Map(Model.DataContract.ArticleStandard objet)
        {
            if (objet == null)
            {
                return null;
            }
            ArticleStandard articleStandard = Mapper.Map<ArticleStandard>(objet);
            articleStandard.TypeNomenclature = objet.TypeNomenclature;
            articleStandard.TypeSuiviStock = objet.TypeSuiviStock;
            articleStandard.TypeEscompte = objet.TypeEscompte;
            articleStandard.UnitePoids = objet.UnitePoids;
            articleStandard.InfosLibres = InfoLibreMapper.Instance.Map(objet.InfosLibres);
            articleStandard.FraisFixe1 = Map(objet.FraisFixe1);
            articleStandard.FraisFixe2 = Map(objet.FraisFixe2);
            articleStandard.FraisFixe3 = Map(objet.FraisFixe3);
            articleStandard.Nature = objet.Nature;
            articleStandard.TypeLancement = objet.TypeLancement;
            articleStandard.Cycle = objet.Cycle;
            articleStandard.Criticite = objet.Criticite;
            return articleStandard;
        }

        /// <summary>
        /// Same steps as the standard article mapping, applied to ArticleGamme. All four article
        /// methods share one explicit member list.
        /// </summary>
        public Model.DataContract.ArticleGamme Map(ArticleGamme objet)
        {
            if (objet == null)
            {
                return null;
            }
            Model.DataContract.ArticleGamme articleGamme = Mapper.Map<Model.DataContract.ArticleGamme>(objet);
            articleGamme.TypeNomenclature = objet.TypeNomenclature;
            articleGamme.TypeSuiviStock = objet.TypeSuiviStock;
            articleGamme.TypeEscompte = objet.TypeEscompte;
            articleGamme.UnitePoids = objet.UnitePoids;
            articleGamme.InfosLibres = InfoLibreMapper.Instance.Map(objet.InfosLibres);
            articleGamme.FraisFixe1 = Map(objet.FraisFixe1);
            articleGamme.FraisFixe2 = Map(objet.FraisFixe2);
            articleGamme.FraisFixe3 = Map(objet.FraisFixe3);
            articleGamme.Nature = objet.Nature;
            articleGamme.TypeLancement = objet.TypeLancement;
            articleGamme.Cycle = objet.Cycle;
            articleGamme.Criticite = objet.Criticite;
            return articleGamme;
        }

        /// <summary>
        /// Contract-to-Sage direction for ArticleGamme, with the same explicit member list.
        /// </summary>
        public ArticleGamme Map(Model.DataContract.ArticleGamme objet)
        {
            if (objet == null)
            {
                return null;
            }
            ArticleGamme articleGamme = Mapper.Map<ArticleGamme>(objet);
            articleGamme.TypeNomenclature = objet.TypeNomenclature;
            articleGamme.TypeSuiviStock = objet.TypeSuiviStock;
            articleGamme.TypeEscompte = objet.TypeEscompte;
            articleGamme.UnitePoids = objet.UnitePoids;
            articleGamme.InfosLibres = InfoLibreMapper.Instance.Map(objet.InfosLibres);
            articleGamme.FraisFixe1 = Map(objet.FraisFixe1);
            articleGamme.FraisFixe2 = Map(objet.FraisFixe2);
            articleGamme.FraisFixe3 = Map(objet.FraisFixe3);
            articleGamme.Nature = objet.Nature;
            articleGamme.TypeLancement = objet.TypeLancement;
            articleGamme.Cycle = objet.Cycle;
            articleGamme.Criticite = objet.Criticite;
            return articleGamme;
        }

        /// <summary>
        /// Copies a fixed-cost object to its contract form, setting Type1, Type2 and Type3
        /// explicitly after the convention copy. Each article calls it three times, once per
        /// FraisFixe slot.
        /// </summary>
        public Model.DataContract.FraisFixe Map(FraisFixe objet)
        {
            if (objet == null)
            {
                return null;
            }
            Model.DataContract.FraisFixe fraisFixe = Mapper.Map<Model.DataContract.FraisFixe>(objet);
            fraisFixe.Type1 = objet.Type1;
            fraisFixe.Type2 = objet.Type2;
            fraisFixe.Type3 = objet.Type3;
            return fraisFixe;
        }

        /// <summary>
        /// Reverse of the fixed-cost mapping, used by the contract-to-Sage article methods.
        /// </summary>
        public FraisFixe Map(Model.DataContract.FraisFixe objet)
        {
            if (objet == null)
            {
                return null;
            }
            FraisFixe fraisFixe = Mapper.Map<FraisFixe>(objet);
            fraisFixe.Type1 = objet.Type1;
            fraisFixe.Type2 = objet.Type2;
            fraisFixe.Type3 = objet.Type3;
            return fraisFixe;
        }

        /// <summary>
        /// Like every list overload here except the Article one, returns an empty list for null
        /// input and otherwise one entry per item in the same order. A null item maps to null and
        /// keeps its place, so [a, null, b] gives [a', null, b'].
        /// </summary>
        public List<Model.DataContract.ArticleFournisseur> Map(List<ArticleFournisseur> list)
        {
            List<Model.DataContract.ArticleFournisseur> data = new List<Model.DataContract.ArticleFournisseur>();
            if (list != null)
            {
                list.ForEach(delegate (ArticleFournisseur o)
                {
                    data.Add(Map(o));
                });
            }
            return data;
        }

        /// <summary>
        /// After Mapper.Map, TypeTarification and TypeRemise are set by hand. No nested objects are
        /// mapped.
        /// </summary>
        public Model.DataContract.ArticleFournisseur Map(ArticleFournisseur objet)
        {
            if (objet == null)
            {
                return null;
            }
            Model.DataContract.ArticleFournisseur articleFournisseur = Mapper.Map<Model.DataContract.ArticleFournisseur>(objet);
            articleFournisseur.TypeTarification = objet.TypeTarification;
            articleFournisseur.TypeRemise = objet.TypeRemise;
            return articleFournisseur;
        }

        /// <summary>
        /// Reverse direction with the same two explicit members.
        /// </summary>
        public ArticleFournisseur Map(Model.DataContract.ArticleFournisseur objet)
        {
            if (objet == null)
            {
                return null;
            }
            ArticleFournisseur articleFournisseur = Mapper.Map<ArticleFournisseur>(objet);
            articleFournisseur.TypeTarification = objet.TypeTarification;
            articleFournisseur.TypeRemise = objet.TypeRemise;
            return articleFournisseur;
        }

        public List<Model.DataContract.NomenclatureArticle> Map(List<NomenclatureArticle> list)
        {
            List<Model.DataContract.NomenclatureArticle> data = new List<Model.DataContract.NomenclatureArticle>();
            if (list != null)
            {
                list.ForEach(delegate (NomenclatureArticle o)
                {
                    data.Add(Map(o));
                });
            }
            return data;
        }

        /// <summary>
        /// Nomenclature entries need nothing beyond the convention copy, in either direction.
        /// </summary>
        public Model.DataContract.NomenclatureArticle Map(NomenclatureArticle objet)
        {
            if (objet == null)
            {
                return null;
            }
            return Mapper.Map<Model.DataContract.NomenclatureArticle>(objet);
        }

        public NomenclatureArticle Map(Model.DataContract.NomenclatureArticle objet)
        {
            if (objet == null)
            {
                return null;
            }
            return Mapper.Map<NomenclatureArticle>(objet);
        }

        public List<Model.DataContract.Catalogue> Map(List<Catalogue> list)
        {
            List<Model.DataContract.Catalogue> data = new List<Model.DataContract.Catalogue>();
            if (list != null)
            {
                list.ForEach(delegate (Catalogue o)
                {
                    data.Add(Map(o));
                });
            }
            return data;
        }

        /// <summary>
        /// Maps a catalogue together with its whole sub-catalogue tree. Each child goes through
        /// this same method, so the tree is copied depth first with one new contract object per
        /// node.
        /// </summary>
        public Model.DataContract.Catalogue Map(Catalogue objet)
        {
            if (objet == null)
            {
                return null;
            }
            Model.DataContract.Catalogue catalogue = Mapper.Map<Model.DataContract.Catalogue>(objet);
            // Children are appended to the SousCatalogues collection of the object Mapper.Map
            // returned, so that collection has to be non-null there for Add to work. A null source
            // collection simply leaves the children out.
            if (objet.SousCatalogues != null)
            {
                // ToList produces a List<Catalogue>, so that List<T>.ForEach can be used on the
                // source collection. The contract side below calls ForEach directly.
                objet.SousCatalogues.ToList().ForEach(delegate (Catalogue o)
                {
                    catalogue.SousCatalogues.Add(Map(o));
                });
            }
            return catalogue;
        }

        /// <summary>
        /// Reverse direction, rebuilding the Sage catalogue tree from the contract one node at a
        /// time.
        /// </summary>
        public Catalogue Map(Model.DataContract.Catalogue objet)
        {
            if (objet == null)
            {
                return null;
            }
            Catalogue catalogue = Mapper.Map<Catalogue>(objet);
            if (objet.SousCatalogues != null)
            {
                objet.SousCatalogues.ForEach(delegate (Model.DataContract.Catalogue o)
                {
                    catalogue.SousCatalogues.Add(Map(o));
                });
            }
            return catalogue;
        }

        public List<Model.DataContract.StatistiqueArticle> Map(List<StatistiqueArticle> list)
        {
            List<Model.DataContract.StatistiqueArticle> data = new List<Model.DataContract.StatistiqueArticle>();
            if (list != null)
            {
                list.ForEach(delegate (StatistiqueArticle o)
                {
                    data.Add(Map(o));
                });
            }
            return data;
        }

        /// <summary>
        /// Each entry of Valeurs is converted through the ValeurStatistiqueArticle overloads and
        /// appended, in order, to the target's Valeurs. A null Valeurs adds nothing, and the target
        /// collection must exist for Add to work.
        /// </summary>
        public Model.DataContract.StatistiqueArticle Map(StatistiqueArticle objet)
        {
            if (objet == null)
            {
                return null;
            }
            Model.DataContract.StatistiqueArticle statistiqueArticle = Mapper.Map<Model.DataContract.StatistiqueArticle>(objet);
            if (objet.Valeurs != null)
            {
                objet.Valeurs.ForEach(delegate (ValeurStatistiqueArticle o)
                {
                    statistiqueArticle.Valeurs.Add(Map(o));
                });
            }
            return statistiqueArticle;
        }

        /// <summary>
        /// Reverse of the statistic mapping above, with the same handling of Valeurs.
        /// </summary>
        public StatistiqueArticle Map(Model.DataContract.StatistiqueArticle objet)
        {
            if (objet == null)
            {
                return null;
            }
            StatistiqueArticle statistiqueArticle = Mapper.Map<StatistiqueArticle>(objet);
            if (objet.Valeurs != null)
            {
                objet.Valeurs.ForEach(delegate (Model.DataContract.ValeurStatistiqueArticle o)
                {
                    statistiqueArticle.Valeurs.Add(Map(o));
                });
            }
            return statistiqueArticle;
        }

        /// <summary>
        /// Statistic values need only the convention copy.
        /// </summary>
        public Model.DataContract.ValeurStatistiqueArticle Map(ValeurStatistiqueArticle objet)
        {
            if (objet == null)
            {
                return null;
            }
            return Mapper.Map<Model.DataContract.ValeurStatistiqueArticle>(objet);
        }

        public ValeurStatistiqueArticle Map(Model.DataContract.ValeurStatistiqueArticle objet)
        {
            if (objet == null)
            {
                return null;
            }
            return Mapper.Map<ValeurStatistiqueArticle>(objet);
        }

        public List<Model.DataContract.UniteVente> Map(List<UniteVente> list)
        {
            List<Model.DataContract.UniteVente> data = new List<Model.DataContract.UniteVente>();
            if (list != null)
            {
                list.ForEach(delegate (UniteVente o)
                {
                    data.Add(Map(o));
                });
            }
            return data;
        }

        /// <summary>
        /// Sale units are mapped by convention alone, in both directions.
        /// </summary>
        public Model.DataContract.UniteVente Map(UniteVente objet)
        {
            if (objet == null)
            {
                return null;
            }
            return Mapper.Map<Model.DataContract.UniteVente>(objet);
        }

        public UniteVente Map(Model.DataContract.UniteVente objet)
        {
            if (objet == null)
            {
                return null;
            }
            return Mapper.Map<UniteVente>(objet);
        }

        /// <summary>
        /// EnumereConditionnement, Conditionnement and ConditionnementArticle have list overloads
        /// in both directions. Most other types here only convert Sage lists to contracts.
        /// </summary>
        public List<Model.DataContract.EnumereConditionnement> Map(List<EnumereConditionnement> list)
        {
            List<Model.DataContract.EnumereConditionnement> data = new List<Model.DataContract.EnumereConditionnement>();
            if (list != null)
            {
                list.ForEach(delegate (EnumereConditionnement o)
                {
                    data.Add(Map(o));
                });
            }
            return data;
        }

        public Model.DataContract.EnumereConditionnement Map(EnumereConditionnement objet)
        {
            if (objet == null)
            {
                return null;
            }
            return Mapper.Map<Model.DataContract.EnumereConditionnement>(objet);
        }

        public List<EnumereConditionnement> Map(List<Model.DataContract.EnumereConditionnement> list)
        {
            List<EnumereConditionnement> data = new List<EnumereConditionnement>();
            if (list != null)
            {
                list.ForEach(delegate (Model.DataContract.EnumereConditionnement o)
                {
                    data.Add(Map(o));
                });
            }
            return data;
        }

        public EnumereConditionnement Map(Model.DataContract.EnumereConditionnement objet)
        {
            if (objet == null)
            {
                return null;
            }
            return Mapper.Map<EnumereConditionnement>(objet);
        }

        public List<Model.DataContract.Conditionnement> Map(List<Conditionnement> list)
        {
            List<Model.DataContract.Conditionnement> data = new List<Model.DataContract.Conditionnement>();
            if (list != null)
            {
                list.ForEach(delegate (Conditionnement o)
                {
                    data.Add(Map(o));
                });
            }
            return data;
        }

        /// <summary>
        /// Like the other Conditionnement overloads, sets no member after Mapper.Map.
        /// </summary>
        public Conditionnement Map(Model.DataContract.Conditionnement objet)
        {
            if (objet == null)
            {
                return null;
            }
            return Mapper.Map<Conditionnement>(objet);
        }

        public List<Conditionnement> Map(List<Model.DataContract.Conditionnement> list)
        {
            List<Conditionnement> data = new List<Conditionnement>();
            if (list != null)
            {
                list.ForEach(delegate (Model.DataContract.Conditionnement o)
                {
                    data.Add(Map(o));
                });
            }
            return data;
        }

        public Model.DataContract.Conditionnement Map(Conditionnement objet)
        {
            if (objet == null)
            {
                return null;
            }
            return Mapper.Map<Model.DataContract.Conditionnement>(objet);
        }

        /// <summary>
        /// Contract-to-Sage list. It follows the same null and ordering rules as the other list
        /// overloads.
        /// </summary>
        public List<ConditionnementArticle> Map(List<Model.DataContract.ConditionnementArticle> list)
        {
            List<ConditionnementArticle> data = new List<ConditionnementArticle>();
            if (list != null)
            {
                list.ForEach(delegate (Model.DataContract.ConditionnementArticle o)
                {
                    data.Add(Map(o));
                });
            }
            return data;
        }

        public ConditionnementArticle Map(Model.DataContract.ConditionnementArticle objet)
        {
            if (objet == null)
            {
                return null;
            }
            return Mapper.Map<ConditionnementArticle>(objet);
        }

        public List<Model.DataContract.ConditionnementArticle> Map(List<ConditionnementArticle> list)
        {
            List<Model.DataContract.ConditionnementArticle> data = new List<Model.DataContract.ConditionnementArticle>();
            if (list != null)
            {
                list.ForEach(delegate (ConditionnementArticle o)
                {
                    data.Add(Map(o));
                });
            }
            return data;
        }

        /// <summary>
        /// Sage-to-contract direction, a plain convention copy.
        /// </summary>
        public Model.DataContract.ConditionnementArticle Map(ConditionnementArticle objet)
        {
            if (objet == null)
            {
                return null;
            }
            return Mapper.Map<Model.DataContract.ConditionnementArticle>(objet);
        }
    }
}
