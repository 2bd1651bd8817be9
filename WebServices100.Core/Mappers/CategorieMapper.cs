/*
 * Converts price categories and accounting categories from the Sage data model to the service data
 * contract, in that direction only, through one shared instance created on first use. For each
 * type, a list overload loops over the single-item overload. That overload returns null for null
 * input and otherwise copies properties with ValueInjecter.
 */
using System.Collections.Generic;
using Omu.ValueInjecter;
using WebServices100.Model.DataContract;

namespace WebServices100.Core.Mappers
{
    public class CategorieMapper
    {
        #region Constructeur

        /// <summary>
        /// Null until Instance is first read. It then holds the mapper handed to every caller.
        /// </summary>
        private static CategorieMapper instance = null;
        private static readonly object padlock = new object();

        #endregion

        #region Accessors 

        public static CategorieMapper Instance
        {
            get
            {
                // Double-checked locking: the outer test avoids the lock once the mapper exists,
                // and the inner test keeps two threads that both saw null from each creating one.
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new CategorieMapper();
                        }
                    }
                }
                return instance;
            }
        }

        #endregion

        #region Constructeur

        /// <summary>
        /// Private, so Instance is the only way to obtain this mapper.
        /// </summary>
        private CategorieMapper()
        {

        }

        #endregion

        #region Mapper Entité

        public List<WebServices100.Model.DataContract.CategorieTarifaire> Map(List<Veldevo.SageFramework.DataModel.CategorieTarifaire> list)
        {
            List<WebServices100.Model.DataContract.CategorieTarifaire> data = new List<WebServices100.Model.DataContract.CategorieTarifaire>();
            // A null list gives an empty list. Null elements are kept as null entries, so the
            // output count always equals the input count.
            if (list != null)
            {
                list.ForEach(o => data.Add(Map(o)));
            }

            return data;
        }

        public WebServices100.Model.DataContract.CategorieTarifaire Map(Veldevo.SageFramework.DataModel.CategorieTarifaire objet)
        {
            if (objet == null)
            {
                return null;
            }

            // No field is set by hand, so a contract property is filled only when ValueInjecter
            // finds a source property matching it by its convention.
            return Omu.ValueInjecter.Mapper.Map<WebServices100.Model.DataContract.CategorieTarifaire>(objet);
        }

        public List<WebServices100.Model.DataContract.CategorieComptable> Map(List<Veldevo.SageFramework.DataModel.CategorieComptable> list)
        {
            List<WebServices100.Model.DataContract.CategorieComptable> data = new List<WebServices100.Model.DataContract.CategorieComptable>();
            if (list != null)
            {
                list.ForEach(o => data.Add(Map(o)));
            }

            return data;
        }

        public WebServices100.Model.DataContract.CategorieComptable Map(Veldevo.SageFramework.DataModel.CategorieComptable objet)
        {
            if (objet == null)
            {
                return null;
            }

            return Omu.ValueInjecter.Mapper.Map<WebServices100.Model.DataContract.CategorieComptable>(objet);
        }

        #endregion
    }
}
