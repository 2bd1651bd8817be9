/*
 * Converts article-linked file records between the Sage data model and the service data contract.
 * Lists and single items go from Sage to contract, and single items go from contract to Sage. Each
 * conversion is a null check followed by a plain ValueInjecter property copy, reached through one
 * shared instance.
 */
using System.Collections.Generic;
using WebServices100.Model.DataContract;

namespace WebServices100.Core.Mappers
{
    public class FichierLieArticleMapper
    {
        #region Constructeur

        /// <summary>
        /// Null until Instance is first read. It then holds the shared mapper.
        /// </summary>
        private static FichierLieArticleMapper instance = null;
        private static readonly object padlock = new object();

        #endregion

        #region Accessors 

        public static FichierLieArticleMapper Instance
        {
            get
            {
                // The outer null test avoids the lock after creation. The inner test, under the
                // lock, prevents a second instance.
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new FichierLieArticleMapper();
                        }
                    }
                }
                return instance;
            }
        }

        #endregion

        #region Constructeur

        /// <summary>
        /// Public, so callers can create their own instances besides Instance. The mapper keeps no
        /// per-instance state, so each instance behaves the same.
        /// </summary>
        public FichierLieArticleMapper()
        {

        }

        #endregion

        #region Mapper Entité

        public List<WebServices100.Model.DataContract.FichierLieArticle> Map(List<Veldevo.SageFramework.DataModel.FichierLieArticle> list)
        {
            List<WebServices100.Model.DataContract.FichierLieArticle> data = new List<WebServices100.Model.DataContract.FichierLieArticle>();
            // A null list yields an empty list. Null elements become null entries.
            if (list != null)
            {
                list.ForEach(o => data.Add(Map(o)));
            }

            return data;
        }

        public WebServices100.Model.DataContract.FichierLieArticle Map(Veldevo.SageFramework.DataModel.FichierLieArticle objet)
        {
            if (objet == null)
            {
                return null;
            }

            return Omu.ValueInjecter.Mapper.Map<WebServices100.Model.DataContract.FichierLieArticle>(objet);
        }

        public Veldevo.SageFramework.DataModel.FichierLieArticle Map(WebServices100.Model.DataContract.FichierLieArticle objet)
        {
            if (objet == null)
            {
                return null;
            }

            // No field is set by hand, so only properties ValueInjecter can match between the two
            // models are carried over.
            return Omu.ValueInjecter.Mapper.Map<Veldevo.SageFramework.DataModel.FichierLieArticle>(objet);
        }

        #endregion
    }
}
