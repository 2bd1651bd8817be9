/*
 * Maps Statistique objects from the SageFramework data model to the service data contract, singly
 * or as a list, and maps single contract objects back to the model. Single overloads return null
 * for null input and otherwise copy properties with ValueInjecter. Access goes through the lazily
 * created, lock-guarded singleton Instance.
 */
using WebServices100.Model.JSON;
using System.Collections.Generic;

namespace WebServices100.Core.Mappers
{
    public class StatistiqueMapper
    {
        #region Singleton
        private static StatistiqueMapper instance = null;
        private static readonly object padlock = new object();

        public static StatistiqueMapper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new StatistiqueMapper();
                        }
                    }
                }
                return instance;
            }
        }
        #endregion


        public List<WebServices100.Model.DataContract.Statistique> Map(List<Veldevo.SageFramework.DataModel.Statistique> list)
        {
            // A null list gives an empty list. Elements are not filtered, so a null element
            // appears as a null entry in the result, unlike in the Periodicite and Risque mappers.
            List<WebServices100.Model.DataContract.Statistique> data = new List<WebServices100.Model.DataContract.Statistique>();
            if (list != null)
            {
                list.ForEach(o =>
                {
                    data.Add(this.Map(o));
                });
            }
            return data;
        }


        public WebServices100.Model.DataContract.Statistique Map(Veldevo.SageFramework.DataModel.Statistique objet)
        {
            if (objet == null) return null;
            return Omu.ValueInjecter.Mapper.Map<WebServices100.Model.DataContract.Statistique>(objet);
        }


        /// <summary>
        /// This contract-to-model direction has no list overload, so lists must be converted
        /// element by element with this method.
        /// </summary>
        public Veldevo.SageFramework.DataModel.Statistique Map(WebServices100.Model.DataContract.Statistique objet)
        {
            if (objet == null) return null;
            return Omu.ValueInjecter.Mapper.Map<Veldevo.SageFramework.DataModel.Statistique>(objet);
        }
    }
}
