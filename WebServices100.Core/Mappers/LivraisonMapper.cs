/*
 * Maps delivery addresses, delivery conditions and shipping modes from the SageFramework data
 * model to the service data contract, and delivery addresses back again. Single-object overloads
 * copy properties through ValueInjecter and return null for null input. Each list overload builds
 * a new list by calling the matching single overload for every element. The mapper is a lazily
 * created singleton reached through Instance and created under a lock on padlock.
 */
using WebServices100.Model.JSON;
using System.Collections.Generic;

namespace WebServices100.Core.Mappers
{
    public class LivraisonMapper
    {
        #region Singleton
        private static LivraisonMapper instance = null;
        private static readonly object padlock = new object();

        public static LivraisonMapper Instance
        {
            get
            {
                // The outer check skips the lock once the instance exists. The inner check under
                // the lock keeps two threads that both saw null from creating two mappers.
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new LivraisonMapper();
                        }
                    }
                }
                return instance;
            }
        }
        #endregion

        #region adresse livraison
        public List<WebServices100.Model.DataContract.AdresseLivraison> Map(List<Veldevo.SageFramework.DataModel.AdresseLivraison> list)
        {
            // A null input list yields an empty list, never null. Elements are not filtered, so a
            // null element becomes a null entry in the result: [a, null] maps to [A, null].
            List<WebServices100.Model.DataContract.AdresseLivraison> data = new List<Model.DataContract.AdresseLivraison>();
            if (list != null)
            {
                list.ForEach(o =>
                {
                    data.Add(this.Map(o));
                });
            }
            return data;
        }

        public WebServices100.Model.DataContract.AdresseLivraison Map(Veldevo.SageFramework.DataModel.AdresseLivraison objet)
        {
            if (objet == null) return null;
            return Omu.ValueInjecter.Mapper.Map<WebServices100.Model.DataContract.AdresseLivraison>(objet);
        }

        /// <summary>
        /// Only addresses have a contract-to-model overload in this class. A null input gives a
        /// null output.
        /// </summary>
        public Veldevo.SageFramework.DataModel.AdresseLivraison Map(WebServices100.Model.DataContract.AdresseLivraison objet)
        {
            if (objet == null) return null;
            return Omu.ValueInjecter.Mapper.Map<Veldevo.SageFramework.DataModel.AdresseLivraison>(objet);
        }
        #endregion

        #region condition livraison
        public List<WebServices100.Model.DataContract.ConditionLivraison> Map(List<Veldevo.SageFramework.DataModel.ConditionLivraison> list)
        {
            // Null handling matches the address list overload: a null list gives an empty list,
            // and null elements are kept as null entries.
            List<WebServices100.Model.DataContract.ConditionLivraison> data = new List<Model.DataContract.ConditionLivraison>();
            if (list != null)
            {
                list.ForEach(o =>
                {
                    data.Add(this.Map(o));
                });
            }
            return data;
        }

        public WebServices100.Model.DataContract.ConditionLivraison Map(Veldevo.SageFramework.DataModel.ConditionLivraison objet)
        {
            if (objet == null) return null;
            return Omu.ValueInjecter.Mapper.Map<WebServices100.Model.DataContract.ConditionLivraison>(objet);
        }
        #endregion

        #region mode expedition
        public List<WebServices100.Model.DataContract.ModeExpedition> Map(List<Veldevo.SageFramework.DataModel.ModeExpedition> list)
        {
            List<WebServices100.Model.DataContract.ModeExpedition> data = new List<Model.DataContract.ModeExpedition>();
            if (list != null)
            {
                list.ForEach(o =>
                {
                    data.Add(this.Map(o));
                });
            }
            return data;
        }

        public WebServices100.Model.DataContract.ModeExpedition Map(Veldevo.SageFramework.DataModel.ModeExpedition objet)
        {
            if (objet == null) return null;
            WebServices100.Model.DataContract.ModeExpedition modeExp = Omu.ValueInjecter.Mapper.Map<WebServices100.Model.DataContract.ModeExpedition>(objet);
            // After the convention-based copy, these five properties are assigned explicitly from
            // objet. Their values in the result therefore come straight from the source, whatever
            // the automatic copy did with them.
            modeExp.EstTypeLigneFrais = objet.EstTypeLigneFrais;
            modeExp.TypeFranco = objet.TypeFranco;
            modeExp.EstTypeLigneFranco = objet.EstTypeLigneFranco;
            modeExp.TypeFrais = objet.TypeFrais;
            modeExp.TypeCalcul = objet.TypeCalcul;
            return modeExp;
        }
        #endregion
    }
}
