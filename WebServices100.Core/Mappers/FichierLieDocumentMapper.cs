/*
 * Converts document-linked file records between the Sage data model and the service data contract.
 * Lists and single items go from Sage to contract, and single items go from contract to Sage. Each
 * single-item conversion copies properties with ValueInjecter and then sets TypeDocument
 * explicitly, and the list overload loops over the single-item overload. An instance is created on
 * first use and shared through Instance.
 */
using System.Collections.Generic;
using WebServices100.Model.DataContract;

namespace WebServices100.Core.Mappers
{
    public class FichierLieDocumentMapper
    {
        #region Constructeur

        /// <summary>
        /// Null until Instance is first read. It then holds the mapper returned to every caller.
        /// </summary>
        private static FichierLieDocumentMapper instance = null;
        private static readonly object padlock = new object();

        #endregion

        #region Accessors 

        public static FichierLieDocumentMapper Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once created, and the
                // inner test stops a thread that waited on the lock from creating another mapper.
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new FichierLieDocumentMapper();
                        }
                    }
                }
                return instance;
            }
        }

        #endregion

        #region Constructeur

        /// <summary>
        /// Public, so separate instances can also be created. With no instance fields, they all
        /// convert identically.
        /// </summary>
        public FichierLieDocumentMapper()
        {

        }

        #endregion

        #region Mapper Entité

        public List<WebServices100.Model.DataContract.FichierLieDocument> Map(List<Veldevo.SageFramework.DataModel.FichierLieDocument> list)
        {
            List<WebServices100.Model.DataContract.FichierLieDocument> data = new List<WebServices100.Model.DataContract.FichierLieDocument>();
            // A null list gives an empty list, and null elements map to null entries, keeping the
            // input count.
            if (list != null)
            {
                list.ForEach(o => data.Add(Map(o)));
            }

            return data;
        }

        public WebServices100.Model.DataContract.FichierLieDocument Map(Veldevo.SageFramework.DataModel.FichierLieDocument objet)
        {
            if (objet == null)
            {
                return null;
            }

            // TypeDocument is assigned after the property copy, so the contract object carries the
            // source's document type whatever the copy did with it.
            var fichierLieDocument = Omu.ValueInjecter.Mapper.Map<WebServices100.Model.DataContract.FichierLieDocument>(objet);
            fichierLieDocument.TypeDocument = objet.TypeDocument;
            return fichierLieDocument;
        }

        public Veldevo.SageFramework.DataModel.FichierLieDocument Map(WebServices100.Model.DataContract.FichierLieDocument objet)
        {
            if (objet == null)
            {
                return null;
            }

            // Mirrors the conversion above: property copy, then TypeDocument set explicitly from
            // the contract object.
            var fichierLieDocument = Omu.ValueInjecter.Mapper.Map<Veldevo.SageFramework.DataModel.FichierLieDocument>(objet);
            fichierLieDocument.TypeDocument = objet.TypeDocument;
            return fichierLieDocument;
        }

        #endregion
    }
}
