/*
 * Converts document lines between the web service data contract and the Sage framework data model,
 * in both directions. A line is one of four subtypes, and the dispatch overloads test the runtime
 * type and forward to that subtype's overload. The private constructor registers custom
 * ValueInjecter maps for those subtypes, so each mapped line is built through its TypeDocument
 * constructor before the matching properties are injected. Article lines also take discount types,
 * TTC flag and free fields from the source, with free fields going through InfoLibreMapper and
 * nomenclature details through ParametreNomenclatureMapper or this class.
 */
using Omu.ValueInjecter;
using Veldevo.SageFramework.DataModel;
using System.Collections.Generic;

namespace WebServices100.Core.Mappers
{
    public class LigneDocumentMapper
    {
        #region Singleton

        /// <summary>
        /// Built only once, through Instance, because the constructor is private and registers maps
        /// on the global Mapper.
        /// </summary>
        private static LigneDocumentMapper instance = null;
        private static readonly object padlock = new object();
        public static LigneDocumentMapper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new LigneDocumentMapper();
                        }
                    }
                }
                return instance;
            }
        }

        #endregion

        /// <summary>
        /// Registrations go onto ValueInjecter's static Mapper, so they take effect for the whole
        /// process, and only after Instance has been read for the first time. Any Mapper.Map call
        /// for these line types made before then falls back to the default copy, which does not
        /// pass TypeDocument to the constructor.
        /// </summary>
        private LigneDocumentMapper()
        {
            // Each registered map builds the target through its TypeDocument constructor, then
            // InjectFrom copies the properties whose names and types match.
            Mapper.AddMap<Veldevo.SageFramework.DataModel.LigneArticleInsertNomenclature, WebServices100.Model.DataContract.LigneArticleInsertNomenclature>(src =>
            {
                var dest = new WebServices100.Model.DataContract.LigneArticleInsertNomenclature(src.TypeDocument);
                dest.InjectFrom(src);
                return dest;
            });
            Mapper.AddMap<WebServices100.Model.DataContract.LigneArticleInsertNomenclature, Veldevo.SageFramework.DataModel.LigneArticleInsertNomenclature>(src =>
            {
                var dest = new Veldevo.SageFramework.DataModel.LigneArticleInsertNomenclature(src.TypeDocument);
                dest.InjectFrom(src);
                return dest;
            });

            Mapper.AddMap<WebServices100.Model.DataContract.LigneArticle, Veldevo.SageFramework.DataModel.LigneArticle>(src =>
            {
                var dest = new Veldevo.SageFramework.DataModel.LigneArticle(src.TypeDocument);
                dest.InjectFrom(src);
                return dest;
            });

            Mapper.AddMap<Veldevo.SageFramework.DataModel.LigneArticle, WebServices100.Model.DataContract.LigneArticle>(src =>
            {
                var dest = new WebServices100.Model.DataContract.LigneArticle(src.TypeDocument);
                dest.InjectFrom(src);
                return dest;
            });

            Mapper.AddMap<WebServices100.Model.DataContract.LigneTexte, Veldevo.SageFramework.DataModel.LigneTexte>(src =>
            {
                var dest = new Veldevo.SageFramework.DataModel.LigneTexte(src.TypeDocument);
                dest.InjectFrom(src);
                return dest;
            });
            Mapper.AddMap<Veldevo.SageFramework.DataModel.LigneTexte, WebServices100.Model.DataContract.LigneTexte>(src =>
            {
                var dest = new WebServices100.Model.DataContract.LigneTexte(src.TypeDocument);
                dest.InjectFrom(src);
                return dest;
            });
            Mapper.AddMap<WebServices100.Model.DataContract.LigneTotal, Veldevo.SageFramework.DataModel.LigneTotal>(src =>
            {
                var dest = new Veldevo.SageFramework.DataModel.LigneTotal(src.TypeDocument);
                dest.InjectFrom(src);
                return dest;
            });
            Mapper.AddMap<Veldevo.SageFramework.DataModel.LigneTotal, WebServices100.Model.DataContract.LigneTotal>(src =>
            {
                var dest = new WebServices100.Model.DataContract.LigneTotal(src.TypeDocument);
                dest.InjectFrom(src);
                return dest;
            });
        }


        /// <summary>
        /// The list is enumerated without a null check, so it must not be null. An element of none
        /// of the four subtypes, or a null element, fails every type test and is left out, so the
        /// result can be shorter than the input.
        /// </summary>
        public List<Veldevo.SageFramework.DataModel.LigneDocument> Map(List<WebServices100.Model.DataContract.LigneDocument> list)
        {
            var lignes = new List<Veldevo.SageFramework.DataModel.LigneDocument>();
            foreach (var ligne in list)
            {
                // LigneArticleInsertNomenclature is tested before LigneArticle, so a line that
                // satisfies both tests is handled by the nomenclature overload and keeps its
                // nomenclature details.
                if (ligne is WebServices100.Model.DataContract.LigneArticleInsertNomenclature)
                    lignes.Add(Map(ligne as WebServices100.Model.DataContract.LigneArticleInsertNomenclature));
                else if (ligne is WebServices100.Model.DataContract.LigneArticle)
                    lignes.Add(Map(ligne as WebServices100.Model.DataContract.LigneArticle));
                else if (ligne is WebServices100.Model.DataContract.LigneTexte)
                    lignes.Add(Map(ligne as WebServices100.Model.DataContract.LigneTexte));
                else if (ligne is WebServices100.Model.DataContract.LigneTotal)
                    lignes.Add(Map(ligne as WebServices100.Model.DataContract.LigneTotal));
            }
            return lignes;
        }

        /// <summary>
        /// Single-line version of the same dispatch: tests are made in the same order, and the
        /// matching overload's result is returned.
        /// </summary>
        public Veldevo.SageFramework.DataModel.LigneDocument Map(WebServices100.Model.DataContract.LigneDocument ligneDocument)
        {
            if (ligneDocument is WebServices100.Model.DataContract.LigneArticleInsertNomenclature)
                return Map(ligneDocument as WebServices100.Model.DataContract.LigneArticleInsertNomenclature);
            if (ligneDocument is WebServices100.Model.DataContract.LigneArticle)
                return Map(ligneDocument as WebServices100.Model.DataContract.LigneArticle);
            else if (ligneDocument is WebServices100.Model.DataContract.LigneTexte)
                return Map(ligneDocument as WebServices100.Model.DataContract.LigneTexte);
            else if (ligneDocument is WebServices100.Model.DataContract.LigneTotal)
                return Map(ligneDocument as WebServices100.Model.DataContract.LigneTotal);
            // Reached for a null line or one of an unhandled subtype.
            return null;
        }

        /// <summary>
        /// Mirror of the contract-to-model list dispatch: same null precondition, same test order,
        /// and unmatched or null lines are dropped.
        /// </summary>
        public List<WebServices100.Model.DataContract.LigneDocument> Map(List<Veldevo.SageFramework.DataModel.LigneDocument> list)
        {
            var lignes = new List<WebServices100.Model.DataContract.LigneDocument>();
            foreach (var ligne in list)
            {
                if (ligne is Veldevo.SageFramework.DataModel.LigneArticleInsertNomenclature)
                    lignes.Add(Map(ligne as Veldevo.SageFramework.DataModel.LigneArticleInsertNomenclature));
                else if (ligne is Veldevo.SageFramework.DataModel.LigneArticle)
                    lignes.Add(Map(ligne as Veldevo.SageFramework.DataModel.LigneArticle));
                else if (ligne is Veldevo.SageFramework.DataModel.LigneTexte)
                    lignes.Add(Map(ligne as Veldevo.SageFramework.DataModel.LigneTexte));
                else if (ligne is Veldevo.SageFramework.DataModel.LigneTotal)
                    lignes.Add(Map(ligne as Veldevo.SageFramework.DataModel.LigneTotal));
            }
            return lignes;
        }

        /// <summary>
        /// A null line or an unhandled subtype falls through every test and yields null.
        /// </summary>
        public WebServices100.Model.DataContract.LigneDocument Map(Veldevo.SageFramework.DataModel.LigneDocument objet)
        {
            if (objet is Veldevo.SageFramework.DataModel.LigneArticleInsertNomenclature)
                return Map(objet as Veldevo.SageFramework.DataModel.LigneArticleInsertNomenclature);
            if (objet is Veldevo.SageFramework.DataModel.LigneArticle)
                return Map(objet as Veldevo.SageFramework.DataModel.LigneArticle);
            else if (objet is Veldevo.SageFramework.DataModel.LigneTexte)
                return Map(objet as Veldevo.SageFramework.DataModel.LigneTexte);
            else if (objet is Veldevo.SageFramework.DataModel.LigneTotal)
                return Map(objet as Veldevo.SageFramework.DataModel.LigneTotal);

            return null;
        }

        /// <summary>
        /// After the registered map runs, LigneTTC and the three discount types are set again from
        /// the source, so they always match it, whatever the injection copied.
        /// </summary>
        public LigneArticle Map(WebServices100.Model.DataContract.LigneArticle objet)
        {
            if (objet == null)
                return null;
            var art = Mapper.Map<LigneArticle>(objet);
            art.LigneTTC = objet.LigneTTC;
            art.RemiseType1 = objet.RemiseType1;
            art.RemiseType2 = objet.RemiseType2;
            art.RemiseType3 = objet.RemiseType3;
            // Free fields go through InfoLibreMapper, and AdditionalParams goes through this
            // class's Params overload, which turns null into null.
            art.InfosLibres = InfoLibreMapper.Instance.Map(objet.InfosLibres);
            art.AdditionalParams = Map(objet.AdditionalParams);
            return art;
        }
        /// <summary>
        /// Same steps as the LigneArticle overload, plus the nomenclature details.
        /// </summary>
        public LigneArticleInsertNomenclature Map(WebServices100.Model.DataContract.LigneArticleInsertNomenclature objet)
        {
            if (objet == null)
                return null;
            var art = Mapper.Map<LigneArticleInsertNomenclature>(objet);
            art.LigneTTC = objet.LigneTTC;
            art.RemiseType1 = objet.RemiseType1;
            art.RemiseType2 = objet.RemiseType2;
            art.RemiseType3 = objet.RemiseType3;
            art.InfosLibres = InfoLibreMapper.Instance.Map(objet.InfosLibres);
            // When the source has details, a new list is built with one converted entry per source
            // entry, null entries included as null. When it has none, Nomenclature keeps whatever
            // the injection gave it.
            if (objet.Nomenclature != null)
            {
                art.Nomenclature = new List<DetailParametreNomenclature>();
                foreach (var dp in objet.Nomenclature)
                {
                    art.Nomenclature.Add(Map(dp));
                }
            }

            art.AdditionalParams = Map(objet.AdditionalParams);
            return art;
        }
        /// <summary>
        /// Builds an AdditionalParams instance from the contract object and returns it typed as
        /// Params.
        /// </summary>
        public Params Map(WebServices100.Model.DataContract.Params objet)
        {
            if (objet == null)
                return null;
            return Mapper.Map<AdditionalParams>(objet);
        }

        /// <summary>
        /// Discount types are copied by hand. InfosLibres on the contract side and InfoLibres on
        /// the model side differ in name, so injection by name never pairs them, and the free
        /// fields are converted explicitly through ParametreNomenclatureMapper.
        /// </summary>
        public DetailParametreNomenclature Map(WebServices100.Model.DataContract.DetailParametreNomenclature objet)
        {
            if (objet == null)
                return null;
            var det = Mapper.Map<DetailParametreNomenclature>(objet);
            det.RemiseType1 = objet.RemiseType1;
            det.RemiseType2 = objet.RemiseType2;
            det.RemiseType3 = objet.RemiseType3;
            det.InfoLibres = ParametreNomenclatureMapper.Instance.Map(objet.InfosLibres);
            return det;
        }

        /// <summary>
        /// Contract-bound article line: the TTC flag, the three discount types and the free fields
        /// are set after the injection, as in the other direction.
        /// </summary>
        public WebServices100.Model.DataContract.LigneArticle Map(LigneArticle objet)
        {
            if (objet == null)
                return null;

            var art = Mapper.Map<WebServices100.Model.DataContract.LigneArticle>(objet);
            art.LigneTTC = objet.LigneTTC;
            art.RemiseType1 = objet.RemiseType1;
            art.RemiseType2 = objet.RemiseType2;
            art.RemiseType3 = objet.RemiseType3;
            art.InfosLibres = InfoLibreMapper.Instance.Map(objet.InfosLibres);
            return art;

        }

        public WebServices100.Model.DataContract.LigneArticleInsertNomenclature Map(LigneArticleInsertNomenclature objet)
        {
            if (objet == null)
                return null;
            var art = Mapper.Map<WebServices100.Model.DataContract.LigneArticleInsertNomenclature>(objet);
            art.LigneTTC = objet.LigneTTC;
            art.RemiseType1 = objet.RemiseType1;
            art.RemiseType2 = objet.RemiseType2;
            art.RemiseType3 = objet.RemiseType3;
            art.InfosLibres = InfoLibreMapper.Instance.Map(objet.InfosLibres);
            // ParametreNomenclatureMapper's list overloads drop null elements, so on this path the
            // contract-side list holds no null entries.
            if (objet.Nomenclature != null)
                art.Nomenclature = ParametreNomenclatureMapper.Instance.Map(objet.Nomenclature);
            return art;
        }

        /// <summary>
        /// Text lines carry only the injected properties plus their free fields, which are
        /// converted through InfoLibreMapper.
        /// </summary>
        public Veldevo.SageFramework.DataModel.LigneTexte Map(WebServices100.Model.DataContract.LigneTexte objet)
        {
            if (objet == null)
                return null;
            var ligne = Mapper.Map<Veldevo.SageFramework.DataModel.LigneTexte>(objet);
            ligne.InfosLibres = InfoLibreMapper.Instance.Map(objet.InfosLibres);
            return ligne;
        }

        public WebServices100.Model.DataContract.LigneTexte Map(Veldevo.SageFramework.DataModel.LigneTexte objet)
        {
            if (objet == null)
                return null;
            var ligne = Mapper.Map<WebServices100.Model.DataContract.LigneTexte>(objet);
            ligne.InfosLibres = InfoLibreMapper.Instance.Map(objet.InfosLibres);
            return ligne;
        }

        /// <summary>
        /// Total lines follow the same pattern as text lines: registered map, then free fields
        /// through InfoLibreMapper.
        /// </summary>
        public Veldevo.SageFramework.DataModel.LigneTotal Map(WebServices100.Model.DataContract.LigneTotal objet)
        {
            if (objet == null)
                return null;
            var ligne = Mapper.Map<Veldevo.SageFramework.DataModel.LigneTotal>(objet);
            ligne.InfosLibres = InfoLibreMapper.Instance.Map(objet.InfosLibres);
            return ligne;
        }

        public WebServices100.Model.DataContract.LigneTotal Map(Veldevo.SageFramework.DataModel.LigneTotal objet)
        {
            if (objet == null)
                return null;
            var ligne = Mapper.Map<WebServices100.Model.DataContract.LigneTotal>(objet);
            ligne.InfosLibres = InfoLibreMapper.Instance.Map(objet.InfosLibres);
            return ligne;
        }

    }
}
