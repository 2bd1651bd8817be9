using Omu.ValueInjecter;
using Veldevo.SageFramework.DataModel;
using System.Collections.Generic;

namespace WebServices100.Core.Mappers
{
    /// <summary>
    /// Classe de mapping Modèle Web / Modèle métier
    /// </summary>
    public class DocumentMapper
    {
        /// <summary>
        /// Single shared instance, created on first access of Instance. The constructor registers
        /// maps on ValueInjecter's static Mapper, which every caller in the process shares, so they
        /// must be registered only once.
        /// </summary>
        private static DocumentMapper instance = null;
        private static readonly object padlock = new object();
        public static DocumentMapper Instance
        {
            get
            {
                // Double-checked locking. The outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both passed the outer test from each
                // running the constructor.
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new DocumentMapper();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Registers custom ValueInjecter maps for the four document kinds in both directions.
        /// Until Instance has been read once, Mapper.Map for these types falls back to the
        /// library's default mapping, which never calls these constructors.
        /// </summary>
        private DocumentMapper()
        {
            // The target document is built with the source's TypeDocument through its constructor,
            // not by plain property copy. InjectFrom then copies the remaining properties whose
            // name and type match on both sides.
            Mapper.AddMap<WebServices100.Model.DataContract.DocumentAchat, Veldevo.SageFramework.DataModel.DocumentAchat>(src =>
            {
                // TypeDocument goes to the constructor first because InjectFrom only runs after
                // the object exists. Any property with the same name and type is overwritten by
                // the injected value.
                Veldevo.SageFramework.DataModel.DocumentAchat res = new Veldevo.SageFramework.DataModel.DocumentAchat(src.TypeDocument);
                res.InjectFrom(src);
                return res;
            });

            // Business-model to web direction. It follows the same pattern: construct with
            // TypeDocument, then inject matching properties.
            Mapper.AddMap<Veldevo.SageFramework.DataModel.DocumentAchat, WebServices100.Model.DataContract.DocumentAchat>(src =>
            {
                WebServices100.Model.DataContract.DocumentAchat res = new WebServices100.Model.DataContract.DocumentAchat(src.TypeDocument);
                res.InjectFrom(src);
                return res;
            });

            Mapper.AddMap<WebServices100.Model.DataContract.DocumentStock, Veldevo.SageFramework.DataModel.DocumentStock>(src =>
            {
                Veldevo.SageFramework.DataModel.DocumentStock res = new Veldevo.SageFramework.DataModel.DocumentStock(src.TypeDocument);
                res.InjectFrom(src);
                return res;
            });

            Mapper.AddMap<Veldevo.SageFramework.DataModel.DocumentStock, WebServices100.Model.DataContract.DocumentStock>(src =>
            {
                WebServices100.Model.DataContract.DocumentStock res = new WebServices100.Model.DataContract.DocumentStock(src.TypeDocument);
                res.InjectFrom(src);
                return res;
            });

            Mapper.AddMap<WebServices100.Model.DataContract.DocumentVente, Veldevo.SageFramework.DataModel.DocumentVente>(src =>
            {
                Veldevo.SageFramework.DataModel.DocumentVente res = new Veldevo.SageFramework.DataModel.DocumentVente(src.TypeDocument);
                res.InjectFrom(src);
                return res;
            });

            Mapper.AddMap<Veldevo.SageFramework.DataModel.DocumentVente, WebServices100.Model.DataContract.DocumentVente>(src =>
            {
                WebServices100.Model.DataContract.DocumentVente res = new WebServices100.Model.DataContract.DocumentVente(src.TypeDocument);
                res.InjectFrom(src);
                return res;
            });

            Mapper.AddMap<WebServices100.Model.DataContract.DocumentInterne, Veldevo.SageFramework.DataModel.DocumentInterne>(src =>
            {
                Veldevo.SageFramework.DataModel.DocumentInterne res = new Veldevo.SageFramework.DataModel.DocumentInterne(src.TypeDocument);
                res.InjectFrom(src);
                return res;
            });

            Mapper.AddMap<Veldevo.SageFramework.DataModel.DocumentInterne, WebServices100.Model.DataContract.DocumentInterne>(src =>
            {
                WebServices100.Model.DataContract.DocumentInterne res = new WebServices100.Model.DataContract.DocumentInterne(src.TypeDocument);
                res.InjectFrom(src);
                return res;
            });
        }

        /// <summary>
        /// Transforme la classe Document vers sa classe du model web
        /// </summary>
        public List<WebServices100.Model.DataContract.Document> Map(List<Veldevo.SageFramework.DataModel.Document> list)
        {
            // A null list is not accepted. The foreach below dereferences it directly, unlike the
            // typed list overloads, which return an empty list for null.
            List<WebServices100.Model.DataContract.Document> datas = new List<WebServices100.Model.DataContract.Document>();

            foreach (var doc in list)
            {
                // The unqualified type names refer to the business model imported by the using
                // directive. Elements matching none of the four kinds are left out, so the result
                // can be shorter than the input. Null elements match no "is" test and are dropped
                // too.
                if (doc is DocumentAchat)
                    datas.Add(Map(doc as DocumentAchat));
                else if (doc is DocumentInterne)
                    datas.Add(Map(doc as DocumentInterne));
                else if (doc is DocumentStock)
                    datas.Add(Map(doc as DocumentStock));
                else if (doc is DocumentVente)
                    datas.Add(Map(doc as DocumentVente));
            }

            return datas;
        }

        /// <summary>
        /// Transforme la classe Document vers sa classe du model web
        /// </summary>
        public WebServices100.Model.DataContract.Document Map(Veldevo.SageFramework.DataModel.Document objet)
        {
            // Dispatches to the typed overload for the runtime type. Returns null for null input
            // or for any other Document subtype.
            if (objet is DocumentAchat)
                return Map(objet as DocumentAchat);
            if (objet is DocumentInterne)
                return Map(objet as DocumentInterne);
            if (objet is DocumentStock)
                return Map(objet as DocumentStock);
            if (objet is DocumentVente)
                return Map(objet as DocumentVente);
            return null;
        }

        /// <summary>
        /// Transforme la classe Document vers sa classe du modèle métier
        /// </summary>
        public Veldevo.SageFramework.DataModel.Document Map(WebServices100.Model.DataContract.Document objet)
        {
            // Same dispatch for the web model. Null, or a type other than the four, gives null.
            if (objet is WebServices100.Model.DataContract.DocumentAchat)
                return Map(objet as WebServices100.Model.DataContract.DocumentAchat);
            if (objet is WebServices100.Model.DataContract.DocumentInterne)
                return Map(objet as WebServices100.Model.DataContract.DocumentInterne);
            if (objet is WebServices100.Model.DataContract.DocumentStock)
                return Map(objet as WebServices100.Model.DataContract.DocumentStock);
            if (objet is WebServices100.Model.DataContract.DocumentVente)
                return Map(objet as WebServices100.Model.DataContract.DocumentVente);
            return null;
        }

        #region DocumentAchat
        /// <summary>
        /// Transforme la classe DocumentAchat vers sa classe du model web
        /// </summary>
        public WebServices100.Model.DataContract.DocumentAchat Map(Veldevo.SageFramework.DataModel.DocumentAchat objet)
        {
            // Null in gives null out, so the list overloads below can add null entries without
            // failing.
            if (objet == null)
                return null;

            // Mapper.Map uses the map registered in the constructor. CompleteWebModel then sets
            // the fields InjectFrom cannot copy because their types differ between the two models.
            WebServices100.Model.DataContract.DocumentAchat result = Mapper.Map<WebServices100.Model.DataContract.DocumentAchat>(objet);
            CompleteWebModel(result, objet);
            return result;
        }

        /// <summary>
        /// Transforme la classe DocumentAchat vers sa classe du modèle métier
        /// </summary>
        public Veldevo.SageFramework.DataModel.DocumentAchat Map(WebServices100.Model.DataContract.DocumentAchat objet)
        {
            if (objet == null)
                return null;

            // The registered map builds the business object from TypeDocument. CompleteSageModel
            // then fills the enum, nullable enum and free information fields.
            Veldevo.SageFramework.DataModel.DocumentAchat result = Mapper.Map<Veldevo.SageFramework.DataModel.DocumentAchat>(objet);
            CompleteSageModel(result, objet);
            return result;
        }

        /// <summary>
        /// Transforme la liste de la classe DocumentAchat vers sa classe du model web
        /// </summary>
        public List<WebServices100.Model.DataContract.DocumentAchat> Map(List<Veldevo.SageFramework.DataModel.DocumentAchat> list)
        {
            List<WebServices100.Model.DataContract.DocumentAchat> data = new List<WebServices100.Model.DataContract.DocumentAchat>();
            // A null list gives an empty list, never null. A null element becomes a null entry, so
            // the output keeps the same count and order as the input.
            if (list != null)
                list.ForEach(o =>
                {
                    data.Add(Map(o));
                });
            return data;
        }

        /// <summary>
        /// Transforme la liste de la classe DocumentAchat vers sa classe du modèle métier
        /// </summary>
        public List<Veldevo.SageFramework.DataModel.DocumentAchat> Map(List<WebServices100.Model.DataContract.DocumentAchat> list)
        {
            List<Veldevo.SageFramework.DataModel.DocumentAchat> data = new List<Veldevo.SageFramework.DataModel.DocumentAchat>();
            if (list != null)
                list.ForEach(o =>
                {
                    data.Add(Map(o));
                });
            return data;
        }
        #endregion


        #region DocumentInterne
        /// <summary>
        /// Transforme la classe DocumentInterne vers sa classe du model web
        /// </summary>
        public WebServices100.Model.DataContract.DocumentInterne Map(Veldevo.SageFramework.DataModel.DocumentInterne objet)
        {
            if (objet == null)
                return null;

            WebServices100.Model.DataContract.DocumentInterne result = Mapper.Map<WebServices100.Model.DataContract.DocumentInterne>(objet);
            CompleteWebModel(result, objet);
            return result;
        }

        /// <summary>
        /// Transforme la classe DocumentInterne vers sa classe du modèle métier
        /// </summary>
        public Veldevo.SageFramework.DataModel.DocumentInterne Map(WebServices100.Model.DataContract.DocumentInterne objet)
        {
            if (objet == null)
                return null;

            Veldevo.SageFramework.DataModel.DocumentInterne result = Mapper.Map<Veldevo.SageFramework.DataModel.DocumentInterne>(objet);
            CompleteSageModel(result, objet);
            return result;
        }

        /// <summary>
        /// Transforme la liste de la classe DocumentInterne vers sa classe du model web
        /// </summary>
        public List<WebServices100.Model.DataContract.DocumentInterne> Map(List<Veldevo.SageFramework.DataModel.DocumentInterne> list)
        {
            List<WebServices100.Model.DataContract.DocumentInterne> data = new List<WebServices100.Model.DataContract.DocumentInterne>();
            if (list != null)
                list.ForEach(o =>
                {
                    data.Add(Map(o));
                });
            return data;
        }

        /// <summary>
        /// Transforme la liste de la classe DocumentInterne vers sa classe du modèle métier
        /// </summary>
        public List<Veldevo.SageFramework.DataModel.DocumentInterne> Map(List<WebServices100.Model.DataContract.DocumentInterne> list)
        {
            List<Veldevo.SageFramework.DataModel.DocumentInterne> data = new List<Veldevo.SageFramework.DataModel.DocumentInterne>();
            if (list != null)
                list.ForEach(o =>
                {
                    data.Add(Map(o));
                });
            return data;
        }

        /// <summary>
        /// Transforme la classe DocumentTypeLibelle vers sa classe du model web
        /// </summary>
        public List<WebServices100.Model.DataContract.DocumentTypeLibelle> Map(List<Veldevo.SageFramework.DataModel.DocumentTypeLibelle> list)
        {
            List<WebServices100.Model.DataContract.DocumentTypeLibelle> result = new List<WebServices100.Model.DataContract.DocumentTypeLibelle>();

            // A null list gives an empty list. Null elements map to null entries.
            if (list != null)
                foreach (var l in list)
                {
                    result.Add(Map(l));
                }

            return result;
        }

        /// <summary>
        /// Transforme la classe DocumentTypeLibelle vers sa classe du model web
        /// </summary>
        public WebServices100.Model.DataContract.DocumentTypeLibelle Map(Veldevo.SageFramework.DataModel.DocumentTypeLibelle objet)
        {
            if (objet == null)
                return null;

            // No custom map is registered for DocumentTypeLibelle, so the default mapping runs.
            // TypeDocument is assigned explicitly after it.
            WebServices100.Model.DataContract.DocumentTypeLibelle result = Mapper.Map<WebServices100.Model.DataContract.DocumentTypeLibelle>(objet);
            // Copied by hand because the property type differs between the two models, so the
            // default injection skips it.
            result.TypeDocument = objet.TypeDocument;
            return result;
        }
        #endregion


        #region DocumentStock
        /// <summary>
        /// Transforme la classe DocumentStock vers sa classe du model web
        /// </summary>
        public WebServices100.Model.DataContract.DocumentStock Map(Veldevo.SageFramework.DataModel.DocumentStock objet)
        {
            if (objet == null)
                return null;

            WebServices100.Model.DataContract.DocumentStock result = Mapper.Map<WebServices100.Model.DataContract.DocumentStock>(objet);
            CompleteWebModel(result, objet);
            return result;
        }

        /// <summary>
        /// Transforme la classe DocumentStock vers sa classe du modèle métier
        /// </summary>
        public Veldevo.SageFramework.DataModel.DocumentStock Map(WebServices100.Model.DataContract.DocumentStock objet)
        {
            if (objet == null)
                return null;

            Veldevo.SageFramework.DataModel.DocumentStock result = Mapper.Map<Veldevo.SageFramework.DataModel.DocumentStock>(objet);
            CompleteSageModel(result, objet);
            return result;
        }

        /// <summary>
        /// Transforme la liste de la classe DocumentStock vers sa classe du model web
        /// </summary>
        public List<WebServices100.Model.DataContract.DocumentStock> Map(List<Veldevo.SageFramework.DataModel.DocumentStock> list)
        {
            List<WebServices100.Model.DataContract.DocumentStock> data = new List<WebServices100.Model.DataContract.DocumentStock>();
            if (list != null)
                list.ForEach(o =>
                {
                    data.Add(Map(o));
                });
            return data;
        }
        
        /// <summary>
        /// Transforme la liste de la classe DocumentStock vers sa classe du modèle métier
        /// </summary>
        public List<Veldevo.SageFramework.DataModel.DocumentStock> Map(List<WebServices100.Model.DataContract.DocumentStock> list)
        {
            List<Veldevo.SageFramework.DataModel.DocumentStock> data = new List<Veldevo.SageFramework.DataModel.DocumentStock>();
            if (list != null)
                list.ForEach(o =>
                {
                    data.Add(Map(o));
                });
            return data;
        }
        #endregion

        #region DocumentVente

        /// <summary>
        /// Transforme la classe DocumentVente vers sa classe du model web
        /// </summary>
        public WebServices100.Model.DataContract.DocumentVente Map(Veldevo.SageFramework.DataModel.DocumentVente objet)
        {
            if (objet == null)
                return null;

            WebServices100.Model.DataContract.DocumentVente result = Mapper.Map<WebServices100.Model.DataContract.DocumentVente>(objet);
            CompleteWebModel(result, objet);
            return result;
        }

        /// <summary>
        /// Transforme la classe DocumentVente vers sa classe du modèle métier
        /// </summary>
        public Veldevo.SageFramework.DataModel.DocumentVente Map(WebServices100.Model.DataContract.DocumentVente objet)
        {
            if (objet == null)
                return null;

            Veldevo.SageFramework.DataModel.DocumentVente result = Mapper.Map<Veldevo.SageFramework.DataModel.DocumentVente>(objet);
            CompleteSageModel(result, objet);
            return result;
        }

        /// <summary>
        /// Transforme la liste de la classe DocumentVente vers sa classe du model web
        /// </summary>
        public List<WebServices100.Model.DataContract.DocumentVente> Map(List<Veldevo.SageFramework.DataModel.DocumentVente> list)
        {
            List<WebServices100.Model.DataContract.DocumentVente> data = new List<WebServices100.Model.DataContract.DocumentVente>();
            if (list != null)
                list.ForEach(o =>
                {
                    data.Add(Map(o));
                });
            return data;
        }

        /// <summary>
        /// Transforme la liste de la classe DocumentVente vers sa classe du modèle métier
        /// </summary>
        public List<Veldevo.SageFramework.DataModel.DocumentVente> Map(List<WebServices100.Model.DataContract.DocumentVente> list)
        {
            List<Veldevo.SageFramework.DataModel.DocumentVente> data = new List<Veldevo.SageFramework.DataModel.DocumentVente>();
            if (list != null)
                list.ForEach(o =>
                {
                    data.Add(Map(o));
                });
            return data;
        }

        #endregion



        #region DocumentInterneInfo
        /// <summary>
        /// Transforme la classe DocumentInterneInfo vers sa classe du model web
        /// </summary>
        public WebServices100.Model.DataContract.DocumentInterneInfo Map(Veldevo.SageFramework.DataModel.DocumentInterneInfo objet)
        {
            if (objet == null)
                return null;

            // Uses the default ValueInjecter mapping, since no AddMap exists for
            // DocumentInterneInfo. The overload resolved here is the DocumentInterneInfo one, not
            // the Document one.
            WebServices100.Model.DataContract.DocumentInterneInfo result = Mapper.Map<WebServices100.Model.DataContract.DocumentInterneInfo>(objet);
            CompleteWebModel(result, objet);
            return result;
        }

        /// <summary>
        /// Transforme la classe DocumentInterneInfo vers sa classe du modèle métier
        /// </summary>
        public Veldevo.SageFramework.DataModel.DocumentInterneInfo Map(WebServices100.Model.DataContract.DocumentInterneInfo objet)
        {
            if (objet == null)
                return null;

            Veldevo.SageFramework.DataModel.DocumentInterneInfo result = Mapper.Map<Veldevo.SageFramework.DataModel.DocumentInterneInfo>(objet);
            CompleteSageModel(result, objet);
            return result;
        }

        /// <summary>
        /// Transforme la liste de la classe DocumentInterneInfo vers sa classe du model web
        /// </summary>
        public List<WebServices100.Model.DataContract.DocumentInterneInfo> Map(List<Veldevo.SageFramework.DataModel.DocumentInterneInfo> list)
        {
            List<WebServices100.Model.DataContract.DocumentInterneInfo> data = new List<WebServices100.Model.DataContract.DocumentInterneInfo>();
            if (list != null)
                list.ForEach(o =>
                {
                    data.Add(Map(o));
                });
            return data;
        }

        /// <summary>
        /// Transforme la liste de la classe DocumentInterneInfo vers sa classe du modèle métier
        /// </summary>
        public List<Veldevo.SageFramework.DataModel.DocumentInterneInfo> Map(List<WebServices100.Model.DataContract.DocumentInterneInfo> list)
        {
            List<Veldevo.SageFramework.DataModel.DocumentInterneInfo> data = new List<Veldevo.SageFramework.DataModel.DocumentInterneInfo>();
            if (list != null)
                list.ForEach(o =>
                {
                    data.Add(Map(o));
                });
            return data;
        }
        #endregion

        /// <summary>
        /// Transforme la liste de la classe ConditionReglementDocument vers sa classe du modèle métier
        /// </summary>
        public List<Veldevo.SageFramework.DataModel.ConditionReglementDocument> Map(List<WebServices100.Model.DataContract.ConditionReglementDocument> list)
        {
            // A null list gives an empty list. Each element goes through the private single-item
            // map, which has no null check of its own.
            List<Veldevo.SageFramework.DataModel.ConditionReglementDocument> data = new List<Veldevo.SageFramework.DataModel.ConditionReglementDocument>();
            if (list != null)
                list.ForEach(o =>
                {
                    data.Add(Map(o));
                });
            return data;
        }

        /// <summary>
        /// Transforme la classe ConditionReglementDocument vers sa classe du modèle métier
        /// </summary>
        private Veldevo.SageFramework.DataModel.ConditionReglementDocument Map(WebServices100.Model.DataContract.ConditionReglementDocument condition)
        {
            // Default injection first. The four assignments below cover the properties whose types
            // differ between the two models.
            Veldevo.SageFramework.DataModel.ConditionReglementDocument result = Mapper.Map<Veldevo.SageFramework.DataModel.ConditionReglementDocument>(condition);
            result.DomaineDocument = condition.DomaineDocument;
            result.TypeDocument = condition.TypeDocument;
            result.TypeDocumentOrigine = condition.TypeDocumentOrigine;
            result.TypeReglement = condition.TypeReglement;
            return result;
        }

        /// <summary>
        /// Complete le modèle Web pour la classe DocumentInterneInfo
        /// </summary>
        private void CompleteWebModel(WebServices100.Model.DataContract.DocumentInterneInfo result, Veldevo.SageFramework.DataModel.DocumentInterneInfo objet)
        {
            // These two fields are assigned by hand because default injection matches properties
            // by both name and type, and their types differ between the two models.
            result.TypeMouvementStockDocInterne = objet.TypeMouvementStockDocInterne;
            result.TypeDocument = objet.TypeDocument;
        }

        /// <summary>
        /// Complete le modèle métier pour la classe DocumentInterneInfo
        /// </summary>
        private void CompleteSageModel(Veldevo.SageFramework.DataModel.DocumentInterneInfo result, WebServices100.Model.DataContract.DocumentInterneInfo objet)
        {
            result.TypeMouvementStockDocInterne = objet.TypeMouvementStockDocInterne;
            result.TypeDocument = objet.TypeDocument;
        }

        /// <summary>
        /// Complete le modèle Web pour la classe Document
        /// </summary>
        private void CompleteWebModel(WebServices100.Model.DataContract.Document result, Veldevo.SageFramework.DataModel.Document objet)
        {
            // Statut, Provenance and Langue are set explicitly after injection because their types
            // differ between the models, so InjectFrom leaves them unset.
            result.Statut = objet.Statut;
            result.Provenance = objet.Provenance;
            result.Langue = objet.Langue;
            // The nullable enum is converted by casting its value. The numeric value is kept as
            // is, so both enum types must use the same numbers for each member, and null stays
            // null. For example, a member with value 2 in the business enum becomes whatever
            // member has value 2 in the web enum.
            result.TypeFraisExpedition = objet.TypeFraisExpedition.HasValue ? (WebServices100.Model.DataContract.TypeFraisModeExpedition?)objet.TypeFraisExpedition.Value : null;
            result.TypePrixFraisExpedition = objet.TypePrixFraisExpedition.HasValue ? (WebServices100.Model.DataContract.TypePrix?)objet.TypePrixFraisExpedition.Value : null;
            result.TypeFrancoPort = objet.TypeFrancoPort.HasValue ? (WebServices100.Model.DataContract.TypeFrancoModeExpedition?)objet.TypeFrancoPort.Value : null;
            result.TypePrixFrancoPort = objet.TypePrixFrancoPort.HasValue ? (WebServices100.Model.DataContract.TypePrix?)objet.TypePrixFrancoPort.Value : null;
            // Free information fields go through InfoLibreMapper, which converts them between the
            // two models.
            result.InfosLibres = InfoLibreMapper.Instance.Map(objet.InfosLibres);
        }

        /// <summary>
        /// Complete le modèle métier pour la classe Document
        /// </summary>
        private void CompleteSageModel(Veldevo.SageFramework.DataModel.Document result, WebServices100.Model.DataContract.Document objet)
        {
            // Mirror of CompleteWebModel for the web-to-business direction. Any field added to one
            // of the two methods has to be added to the other.
            result.Statut = objet.Statut;
            result.Provenance = objet.Provenance;
            result.Langue = objet.Langue;
            // The cast keeps the numeric enum value, and the unqualified enum names are the
            // business-model types. A null source stays null.
            result.TypeFraisExpedition = objet.TypeFraisExpedition.HasValue ? (TypeFraisModeExpedition?)objet.TypeFraisExpedition.Value : null;
            result.TypePrixFraisExpedition = objet.TypePrixFraisExpedition.HasValue ? (TypePrix?)objet.TypePrixFraisExpedition.Value : null;
            result.TypeFrancoPort = objet.TypeFrancoPort.HasValue ? (TypeFrancoModeExpedition?)objet.TypeFrancoPort.Value : null;
            result.TypePrixFrancoPort = objet.TypePrixFrancoPort.HasValue ? (TypePrix?)objet.TypePrixFrancoPort.Value : null;
            result.InfosLibres = InfoLibreMapper.Instance.Map(objet.InfosLibres);
        }

        /// <summary>
        /// Transforme la liste de la classe Reglement vers sa classe du modèle métier
        /// </summary>
        public List<Veldevo.SageFramework.DataModel.Reglement> Map(List<WebServices100.Model.DataContract.Reglement> list)
        {
            List<Veldevo.SageFramework.DataModel.Reglement> data = new List<Veldevo.SageFramework.DataModel.Reglement>();
            // A null list gives an empty list. Null elements become null entries.
            if (list != null)
                list.ForEach(o =>
                {
                    data.Add(Map(o));
                });
            return data;
        }

        /// <summary>
        /// Transforme la classe Reglement vers sa classe du modèle métier
        /// </summary>
        public Veldevo.SageFramework.DataModel.Reglement Map(WebServices100.Model.DataContract.Reglement objet)
        {
            if (objet == null)
                return null;

            // Default injection, then TypeValeur and TypeDocument are set by hand because their
            // types differ between the two models.
            Veldevo.SageFramework.DataModel.Reglement result = Mapper.Map<Veldevo.SageFramework.DataModel.Reglement>(objet);
            result.TypeValeur = objet.TypeValeur;
            result.TypeDocument = objet.TypeDocument;
            return result;
        }

        /// <summary>
        /// Transforme la liste de la classe Reglement vers sa classe du model web
        /// </summary>
        public List<WebServices100.Model.DataContract.Reglement> Map(List<Veldevo.SageFramework.DataModel.Reglement> list)
        {
            List<WebServices100.Model.DataContract.Reglement> data = new List<WebServices100.Model.DataContract.Reglement>();
            if (list != null)
                list.ForEach(o =>
                {
                    data.Add(Map(o));
                });
            return data;
        }

        /// <summary>
        /// Transforme la classe Reglement vers sa classe du model web
        /// </summary>
        public WebServices100.Model.DataContract.Reglement Map(Veldevo.SageFramework.DataModel.Reglement objet)
        {
            if (objet == null)
                return null;

            // Reverse of the map above, with the same two fields assigned by hand.
            WebServices100.Model.DataContract.Reglement result = Mapper.Map<WebServices100.Model.DataContract.Reglement>(objet);
            result.TypeValeur = objet.TypeValeur;
            result.TypeDocument = objet.TypeDocument;
            return result;
        }

        /// <summary>
        /// Transforme la liste de la classe MotifPerteDevis vers sa classe du model web
        /// </summary>
        public List<WebServices100.Model.DataContract.MotifPerteDevis> Map(List<Veldevo.SageFramework.DataModel.MotifPerteDevis> list)
        {
            List<WebServices100.Model.DataContract.MotifPerteDevis> data = new List<WebServices100.Model.DataContract.MotifPerteDevis>();
            if (list != null)
                list.ForEach(o =>
                {
                    data.Add(Map(o));
                });
            return data;
        }

        /// <summary>
        /// Transforme la classe MotifPerteDevis vers sa classe du model web
        /// </summary>
        public WebServices100.Model.DataContract.MotifPerteDevis Map(Veldevo.SageFramework.DataModel.MotifPerteDevis objet)
        {
            if (objet == null)
                return null;

            // Default injection only. No field of MotifPerteDevis needs a manual copy here.
            return Mapper.Map<WebServices100.Model.DataContract.MotifPerteDevis>(objet);
        }

        /// <summary>
        /// Transforme le StatutMotifDevis si besoin 
        /// </summary>
        public object MapValeurUpdateChampsDocument(object o)
        {
            // Only a web StatutMotifDevis is converted. Any other value, including null, is
            // returned unchanged, so callers can pass any field value through this method.
            var statut = o as WebServices100.Model.DataContract.StatutMotifDevis;
            if (statut == null)
                return o;
            // StatutDocument is assigned after injection because its type differs between the two
            // models.
            var result = Mapper.Map<Veldevo.SageFramework.DataModel.StatutMotifDevis>(statut);
            result.StatutDocument = statut.StatutDocument;
            return result;
        }

    }
}
