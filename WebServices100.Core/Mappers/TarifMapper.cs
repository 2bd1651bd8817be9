/*
 * Converts the Tarif, Remise and PrixUnitaire record types between the SageFramework model and the
 * data contracts. TarifClient, TarifFournisseur and RemiseFamilleClient convert both ways, and
 * TarifArticle has overloads in both directions too. TarifRemise and PrixUnitaireLigneArticle only
 * go from model to contract, and PrixUnitaireLigneArticleParams only from contract to model.
 * RemiseFamilleClient is the only type with a list overload in each direction. Every single-object
 * overload returns null for null and otherwise uses ValueInjecter's Mapper.Map. Some overloads
 * then set TypePrix or TypeDocument explicitly. Instance returns a lazily created shared mapper.
 */
using System.Collections.Generic;
using Omu.ValueInjecter;

namespace WebServices100.Core.Mappers
{
    public class TarifMapper
    {
        #region Singleton
        private static TarifMapper instance = null;
        private static readonly object padlock = new object();

        public static TarifMapper Instance
        {
            get
            {
                if (instance == null)
                {
                    // The second check inside the lock stops two threads that both found no mapper
                    // from each building one.
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new TarifMapper();
                        }
                    }
                }
                return instance;
            }
        }
        public TarifMapper()
        {
        }
        #endregion

        public List<Model.DataContract.TarifArticle> Map(List<Veldevo.SageFramework.DataModel.TarifArticle> list)
        {
            List<Model.DataContract.TarifArticle> lst = new List<Model.DataContract.TarifArticle>();
            // A null input list gives an empty list, while null elements become null entries in
            // the same position.
            if (list != null)
                list.ForEach(o => lst.Add(Map(o)));
            return lst;
        }
        public Model.DataContract.TarifArticle Map(Veldevo.SageFramework.DataModel.TarifArticle objet)
        {
            if (objet == null)
                return null;
            // After the generic property copy, TypePrix is assigned straight from the source, so
            // the contract always carries the model's value for it.
            Model.DataContract.TarifArticle dataContract = Mapper.Map<Model.DataContract.TarifArticle>(objet);
            dataContract.TypePrix = objet.TypePrix;
            return dataContract;
        }
        public Veldevo.SageFramework.DataModel.TarifArticle Map(Model.DataContract.TarifArticle objet)
        {
            if (objet == null)
                return null;
            // The reverse direction gets the same treatment: TypePrix is re-applied from the
            // contract after Mapper.Map so the model receives the caller's value.
            Veldevo.SageFramework.DataModel.TarifArticle model = Mapper.Map<Veldevo.SageFramework.DataModel.TarifArticle>(objet);
            model.TypePrix = objet.TypePrix;
            return model;
        }

        public List<Model.DataContract.TarifClient> Map(List<Veldevo.SageFramework.DataModel.TarifClient> list)
        {
            List<Model.DataContract.TarifClient> lst = new List<Model.DataContract.TarifClient>();
            if (list != null)
                list.ForEach(o => lst.Add(Map(o)));
            return lst;
        }
        public Model.DataContract.TarifClient Map(Veldevo.SageFramework.DataModel.TarifClient objet)
        {
            if (objet == null)
                return null;
            // TarifClient follows the TarifArticle pattern, with a generic copy and then TypePrix
            // set by hand.
            Model.DataContract.TarifClient dataContract = Mapper.Map<Model.DataContract.TarifClient>(objet);
            dataContract.TypePrix = objet.TypePrix;
            return dataContract;            
        }
        public Veldevo.SageFramework.DataModel.TarifClient Map(Model.DataContract.TarifClient objet)
        {
            if (objet == null)
                return null;
            // TypePrix is copied back by hand, keeping client prices consistent when a contract is
            // converted to the model.
            Veldevo.SageFramework.DataModel.TarifClient model = Mapper.Map<Veldevo.SageFramework.DataModel.TarifClient>(objet);
            model.TypePrix = objet.TypePrix;
            return model;
        }

        public List<Model.DataContract.TarifFournisseur> Map(List<Veldevo.SageFramework.DataModel.TarifFournisseur> list)
        {
            List<Model.DataContract.TarifFournisseur> lst = new List<Model.DataContract.TarifFournisseur>();
            if (list != null)
                list.ForEach(o => lst.Add(Map(o)));
            return lst;
        }
        public Model.DataContract.TarifFournisseur Map(Veldevo.SageFramework.DataModel.TarifFournisseur objet)
        {
            if (objet == null)
                return null;
            // TarifFournisseur has no hand-set fields, so Mapper.Map alone decides the result.
            return Mapper.Map<Model.DataContract.TarifFournisseur>(objet);
        }
        public Veldevo.SageFramework.DataModel.TarifFournisseur Map(Model.DataContract.TarifFournisseur objet)
        {
            if (objet == null)
                return null;
            return Mapper.Map<Veldevo.SageFramework.DataModel.TarifFournisseur>(objet);
        }

        public List<Model.DataContract.TarifRemise> Map(List<Veldevo.SageFramework.DataModel.TarifRemise> list)
        {
            List<Model.DataContract.TarifRemise> lst = new List<Model.DataContract.TarifRemise>();
            if (list != null)
                list.ForEach(o => lst.Add(Map(o)));
            return lst;
        }
        /// <summary>
        /// This overload only converts model to contract; there is no TarifRemise overload in the
        /// other direction.
        /// </summary>
        public Model.DataContract.TarifRemise Map(Veldevo.SageFramework.DataModel.TarifRemise objet)
        {
            if (objet == null)
                return null;
            return Mapper.Map<Model.DataContract.TarifRemise>(objet);
        }

        #region Remise famille

        public List<Model.DataContract.RemiseFamilleClient> Map(List<Veldevo.SageFramework.DataModel.RemiseFamilleClient> list)
        {
            List<Model.DataContract.RemiseFamilleClient> lst = new List<Model.DataContract.RemiseFamilleClient>();
            if (list != null)
                list.ForEach(o => lst.Add(Map(o)));
            return lst;
        }
        public Model.DataContract.RemiseFamilleClient Map(Veldevo.SageFramework.DataModel.RemiseFamilleClient objet)
        {
            if (objet == null)
                return null;
            return Mapper.Map<Model.DataContract.RemiseFamilleClient>(objet);
        }

        /// <summary>
        /// Contract-to-model list conversion works like the opposite overload. A null list gives an
        /// empty list, and each element goes through the single-object overload below.
        /// </summary>
        public List<Veldevo.SageFramework.DataModel.RemiseFamilleClient> Map(List<Model.DataContract.RemiseFamilleClient> list)
        {
            List<Veldevo.SageFramework.DataModel.RemiseFamilleClient> lst = new List<Veldevo.SageFramework.DataModel.RemiseFamilleClient>();
            if (list != null)
                list.ForEach(o => lst.Add(Map(o)));
            return lst;
        }
        public Veldevo.SageFramework.DataModel.RemiseFamilleClient Map(Model.DataContract.RemiseFamilleClient objet)
        {
            if (objet == null)
                return null;
            return Mapper.Map<Veldevo.SageFramework.DataModel.RemiseFamilleClient>(objet);
        }

        #endregion

        public Model.DataContract.PrixUnitaireLigneArticle Map(Veldevo.SageFramework.DataModel.PrixUnitaireLigneArticle objet)
        {
            if (objet == null)
                return null;
            // TypePrix is set explicitly after the generic copy, as in the tariff overloads above.
            Model.DataContract.PrixUnitaireLigneArticle dataContract = Mapper.Map<Model.DataContract.PrixUnitaireLigneArticle>(objet);
            dataContract.TypePrix = objet.TypePrix;
            return dataContract;            
        }
        #region Tarif dégressif
        public Veldevo.SageFramework.DataModel.PrixUnitaireLigneArticleParams Map(Model.DataContract.PrixUnitaireLigneArticleParams objet)
        {
            if (objet == null)
                return null;
            // TypeDocument is taken directly from the contract after the generic copy, so the
            // model's value matches what the caller sent even if Mapper.Map did not fill it.
            Veldevo.SageFramework.DataModel.PrixUnitaireLigneArticleParams model = Mapper.Map<Veldevo.SageFramework.DataModel.PrixUnitaireLigneArticleParams>(objet);
            model.TypeDocument = objet.TypeDocument;
            return model;
        }
        #endregion
    }
}
