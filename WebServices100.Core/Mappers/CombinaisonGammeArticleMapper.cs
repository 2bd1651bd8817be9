/*
 * Converts product range combinations between the Veldevo.SageFramework.DataModel type and the web
 * service data contract, one object or a whole list at a time. Omu.ValueInjecter does all of the
 * property copying. A lazily created singleton is offered through Instance, but the public
 * constructor also allows separate instances.
 */
using Veldevo.SageFramework.DataModel;
using System.Collections.Generic;

namespace WebServices100.Core.Mappers
{
    public class CombinaisonGammeArticleMapper
    {
        private static CombinaisonGammeArticleMapper instance = null;
        private static readonly object padlock = new object();

        /// <summary>
        /// Double-checked locking: the second null test under padlock makes racing first callers
        /// share one instance.
        /// </summary>
        public static CombinaisonGammeArticleMapper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new CombinaisonGammeArticleMapper();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Public, so callers can create mappers besides the one returned by Instance.
        /// </summary>
        public CombinaisonGammeArticleMapper()
        {
        }

        /// <summary>
        /// A null list gives an empty list, but null elements are not skipped. Each one becomes a
        /// null entry, so the output keeps the input count. For example, [a, null] gives [mapped a,
        /// null].
        /// </summary>
        public List<WebServices100.Model.DataContract.CombinaisonGammeArticle> Map(List<CombinaisonGammeArticle> list)
        {
            List<WebServices100.Model.DataContract.CombinaisonGammeArticle> data = new List<WebServices100.Model.DataContract.CombinaisonGammeArticle>();
            if (list != null)
            {
                list.ForEach((o) =>
                {
                    data.Add(Map(o));
                });
            }
            return data;
        }

        public WebServices100.Model.DataContract.CombinaisonGammeArticle Map(CombinaisonGammeArticle objet)
        {
            if (objet == null)
            {
                return null;
            }
            return Omu.ValueInjecter.Mapper.Map<WebServices100.Model.DataContract.CombinaisonGammeArticle>(objet);
        }

        /// <summary>
        /// Inbound direction: a null input gives a null output, as in the outbound overload.
        /// </summary>
        public CombinaisonGammeArticle Map(WebServices100.Model.DataContract.CombinaisonGammeArticle objet)
        {
            if (objet == null)
            {
                return null;
            }
            return Omu.ValueInjecter.Mapper.Map<CombinaisonGammeArticle>(objet);
        }
    }
}
